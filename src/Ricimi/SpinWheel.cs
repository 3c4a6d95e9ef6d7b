/*
 * Spins the object about Z for about one second. The curve's value at each elapsed time gives the
 * fraction of a full turn.
 */
using System.Collections;
using UnityEngine;

namespace Ricimi
{
	public class SpinWheel : MonoBehaviour
	{
		public AnimationCurve AnimationCurve;
        public void Spin()
        {
            // do an animation curve
            StartCoroutine(Rotate());
        }

        private IEnumerator Rotate()
        {
            float timer = 0;
            while (timer < 1f)
            {
                timer += Time.deltaTime;
                // A curve that runs from 0 to 1 ends after exactly one turn. The last frame may
                // sample the curve just past time 1.
                transform.rotation = Quaternion.Euler(new Vector3(0, 0, 1 * 360 * AnimationCurve.Evaluate(timer)));
                yield return null;
            }
        }
    }
}

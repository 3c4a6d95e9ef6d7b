using System.Collections;
using UnityEngine;

public class SwitchableSpike : SwitchableObject
{
    [SerializeField]
    protected Sprite _onSprite;

    [SerializeField]
    protected Sprite _offSprite;

    // Seconds of real time that the spikes stay on.
    [SerializeField]
    protected float _activateTime;

    // The timer of the latest activation; any later Turn stops it.
    private Coroutine _spikeTimer;

    /// <summary>
    /// Even when starting active, the spikes start with the off sprite and a disabled collider.
    /// Only Turn enables the collider.
    /// </summary>
    protected override void Start()
    {
        _spriteRenderer.sprite = _offSprite;

        _boxCollider.enabled = false;
        _boxCollider.isTrigger = _activate ? true : false;

        if(_activate == true)
            _spikeTimer = StartCoroutine(StartSpikeTimer());
    }


    //starts the timer of active time, until turn off the spikes
    IEnumerator StartSpikeTimer()
    {
        //Start the spike's timer
        yield return new WaitForSecondsRealtime(_activateTime);

        //Turn off spikes
        Switch();
    }

    //Swich the state spikes, active or desactive
    public override void Switch()
    {
        Turn(_activate ? false : true);
    }

    public override void Turn(bool activate)
    {
        if (_spikeTimer != null)
            StopCoroutine(_spikeTimer);

        _spriteRenderer.sprite = activate == true ? _onSprite : _offSprite;

        _boxCollider.isTrigger = activate == true ? true : false;

        _boxCollider.enabled = activate;

        _activate = activate;

        // Each activation starts its own timer. After _activateTime real seconds, unaffected by
        // timeScale, Switch turns the spikes off.
        if (_activate == true)
            _spikeTimer = StartCoroutine(StartSpikeTimer());
    }
}

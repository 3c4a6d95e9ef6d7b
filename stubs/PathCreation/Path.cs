// Stand-in for the path library that PathCreation.Examples uses, not that library: a path is the
// polyline through its points, with only the members that the examples call.
using System;
using UnityEngine;

namespace PathCreation
{
    public class PathCreator : MonoBehaviour
    {
        public VertexPath path;
    }

    public enum EndOfPathInstruction { Loop, Reverse, Stop }

    public class VertexPath
    {
        readonly Vector3[] points;
        readonly float[] distances;
        public readonly float length;

        public VertexPath(params Vector3[] points)
        {
            this.points = points;
            distances = new float[points.Length];
            for (int i = 1; i < points.Length; i++)
                distances[i] = distances[i - 1] + Magnitude(points[i] - points[i - 1]);
            length = distances[points.Length - 1];
        }

        // Distances are clamped to the path's ends.
        public Vector3 GetPointAtDistance(float dst)
        {
            int i = Segment(dst, out float t);
            return points[i] + (points[i + 1] - points[i]) * t;
        }

        // Turns Vector3 forward (0, 0, 1) onto the path's direction at that distance.
        public Quaternion GetRotationAtDistance(float dst)
        {
            int i = Segment(dst, out _);
            Vector3 d = points[i + 1] - points[i];
            d = d * (1 / Magnitude(d));
            if (d.z < -0.9999f)
                return new Quaternion(0, 1, 0, 0);
            var q = new Quaternion(-d.y, d.x, 0, 1 + d.z);
            float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.w * q.w);
            return new Quaternion(q.x / n, q.y / n, 0, q.w / n);
        }

        int Segment(float dst, out float t)
        {
            dst = Math.Clamp(dst, 0, length);
            int i = 0;
            while (i < points.Length - 2 && dst > distances[i + 1])
                i++;
            float span = distances[i + 1] - distances[i];
            t = span > 0 ? (dst - distances[i]) / span : 0;
            return i;
        }

        static float Magnitude(Vector3 v) => (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
    }
}

/*
 * Groups separate AnimationCurves into one three-axis curve and one four-component rotation curve,
 * so that every component of a key can be rewritten together. Each Transform call reads the key
 * arrays of all component curves and joins the values at the same index into one vector or
 * quaternion. It applies the start offset to every key but the last and the end offset to the last
 * key. It then replaces the stored curves with new ones built from the edited arrays. Keys are
 * paired by index, so the Y, Z and W curves need at least as many keys as the X curve.
 */
using System;
using UnityEngine;

public static class AnimationCurveExtension
{
    internal class Vector3Curve
    {
        private AnimationCurve m_x;
        private AnimationCurve m_y;
        private AnimationCurve m_z;

        public Vector3Curve(AnimationCurve x, AnimationCurve y, AnimationCurve z)
        {
            m_x = x;
            m_y = y;
            m_z = z;
        }

        public AnimationCurve X
        {
            get { return m_x; }
        }

        public AnimationCurve Y
        {
            get { return m_y; }
        }

        public AnimationCurve Z
        {
            get { return m_z; }
        }

        /// <summary>
        /// The loop bound comes from the X curve. For four keys, n is 3: indices 0 to 2 are
        /// combined with start and index 3 with end. With no keys, n is -1 and the index -1 is out
        /// of range.
        /// </summary>
        public void Transform(Vector3 start, Vector3 end, Func<Vector3, Vector3, Vector3> op)
        {
            Keyframe[] xkeys = m_x.keys;
            Keyframe[] ykeys = m_y.keys;
            Keyframe[] zkeys = m_z.keys;

            int n = xkeys.Length - 1;
            for (int i = 0; i < n; ++i)
            {
                Transform(xkeys, ykeys, zkeys, i, start, op);
            }
            Transform(xkeys, ykeys, zkeys, n, end, op);

            // Unity's AnimationCurve.keys returns a copy, so the edited values take effect only
            // through these new curves. The curve objects given to the constructor stay as they
            // were, and X, Y and Z return the new curves afterwards.
            m_x = new AnimationCurve(xkeys);
            m_y = new AnimationCurve(ykeys);
            m_z = new AnimationCurve(zkeys);
        }

        private static void Transform(Keyframe[] xkeys, Keyframe[] ykeys, Keyframe[] zkeys, int i, Vector3 offset, Func<Vector3, Vector3, Vector3> op)
        {
            // Treats the three curves' values at index i as one vector, so that op can mix axes.
            Vector3 keyvalue = new Vector3(
                xkeys[i].value,
                ykeys[i].value,
                zkeys[i].value);
            Vector3 newvalue = op(keyvalue, offset);
            xkeys[i].value = newvalue.x;
            ykeys[i].value = newvalue.y;
            zkeys[i].value = newvalue.z;
        }
    }

    internal class QuaternionCurve
    {
        private AnimationCurve m_x;
        private AnimationCurve m_y;
        private AnimationCurve m_z;
        private AnimationCurve m_w;

        public QuaternionCurve(AnimationCurve x, AnimationCurve y, AnimationCurve z, AnimationCurve w)
        {
            m_x = x;
            m_y = y;
            m_z = z;
            m_w = w;
        }

        public AnimationCurve X
        {
            get { return m_x; }
        }

        public AnimationCurve Y
        {
            get { return m_y; }
        }

        public AnimationCurve Z
        {
            get { return m_z; }
        }

        public AnimationCurve W
        {
            get { return m_w; }
        }

        /// <summary>
        /// Works the same way as Vector3Curve.Transform, but the offset is always composed by
        /// quaternion multiplication.
        /// </summary>
        public void Transform(Quaternion start, Quaternion end)
        {
            Keyframe[] xkeys = m_x.keys;
            Keyframe[] ykeys = m_y.keys;
            Keyframe[] zkeys = m_z.keys;
            Keyframe[] wkeys = m_w.keys;

            int n = xkeys.Length - 1;
            for (int i = 0; i < n; ++i)
            {
                Transform(xkeys, ykeys, zkeys, wkeys, i, start);
            }
            Transform(xkeys, ykeys, zkeys, wkeys, n, end);

            m_x = new AnimationCurve(xkeys);
            m_y = new AnimationCurve(ykeys);
            m_z = new AnimationCurve(zkeys);
            m_w = new AnimationCurve(wkeys);
        }

        private static void Transform(Keyframe[] xkeys, Keyframe[] ykeys, Keyframe[] zkeys, Keyframe[] wkeys, int i, Quaternion offset)
        {
            Quaternion keyvalue = new Quaternion(
                xkeys[i].value,
                ykeys[i].value,
                zkeys[i].value,
                wkeys[i].value);
            // The offset is multiplied on the right, so it turns in the key rotation's local
            // frame. The result is not renormalised before it is split back into the four curves.
            Quaternion newvalue = keyvalue * offset;
            xkeys[i].value = newvalue.x;
            ykeys[i].value = newvalue.y;
            zkeys[i].value = newvalue.z;
            wkeys[i].value = newvalue.w;
        }
    }
}

/*
 * Angle helpers for the field-of-view code. They compute 0–360 and -180..180 angles around an up
 * axis, and provide a comparer that orders points by angle across a view sector.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FieldOfViewHelper
{
    public class Vector3Sorter : IComparer<Vector3>
    {
        Vector3 basePosition;
        Vector3 baseVector;
        Vector3 baseUp;
        /// <summary>
        /// Orders points by the 0–360 angle of their direction from position, measured from the
        /// sector's left edge (forward turned by -angle/2) and growing rightward. With angle 90, a
        /// point straight ahead gives 45 and one 45° to the right gives 90.
        /// </summary>
        public Vector3Sorter(Vector3 position, Vector3 forward, float angle, Vector3 up)
        {
            basePosition = position;
            Quaternion rotateQua = Quaternion.AngleAxis(-angle * 0.5f, up);
            baseVector = rotateQua * forward;
            baseUp = up;
        }
        public int Compare(Vector3 lhs, Vector3 rhs)
        {
            float angle1 = ContAngle(baseVector, lhs - basePosition, baseUp);
            float angle2 = ContAngle(baseVector, rhs - basePosition, baseUp);

            int ret = angle1.CompareTo(angle2);

            return ret;
        }
    }

    public static float ContAngle(Vector3 fwd, Vector3 targetDir, Vector3 up)
    {
        float angle = Vector3.Angle(fwd, targetDir);

        // The negative side is mapped to 360 minus the angle. Values above 359.98 fold to a small
        // negative, so 359.99 becomes -0.01 and stays before zero.
        if (AngleDir(fwd, targetDir, up) == -1)
        {
            angle = 360.0f - angle;
            if (angle > 359.98f)
                angle = angle - 360;
            return angle;
        }
        return angle;

    }


    public static float ContAngle180(Vector3 fwd, Vector3 targetDir, Vector3 up)
    {
        float angle = Vector3.Angle(fwd, targetDir);

        if (AngleDir(fwd, targetDir, up) == -1)
        {
            angle = 360.0f - angle;
            if (angle > 359.98f)
                angle = angle - 360;

            // Folds the result into -180..180, so 30° on the negative side becomes 330 and then
            // -30.
            if (angle > 180)
                angle = angle - 360;
            return angle;
        }
        return angle;

    }

    public static int AngleDir(Vector3 fwd, Vector3 targetDir, Vector3 up)
    {
        // Returns the sign of (fwd × targetDir)·up, or 0 when the vectors are parallel or zero.
        // With Unity's axes, Cross(forward, right) is up, so targets to the right give 1.
        Vector3 perp = Vector3.Cross(fwd, targetDir);
        float dir = Vector3.Dot(perp, up);

        if (dir > 0.0)
        {
            return 1;
        }
        else if (dir < 0.0)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }
}

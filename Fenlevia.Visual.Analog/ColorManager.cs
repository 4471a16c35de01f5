/*
 * Lightens or darkens a colour: StepColor turns a percentage, where 100 means unchanged, into a
 * per-channel blend toward white or black through BlendColour, keeping alpha as it was.
 */
using System;
using System.Drawing;

namespace Fenlevia.Visual.Analog
{
    class ColorManager
    {
        public static double BlendColour(double fg, double bg, double alpha)
        {
            // Moves from bg toward fg by the alpha weight, then clamps to the 0–255 byte range.
            double result = bg + (alpha * (fg - bg));
            if (result < 0.0) result = 0.0;
            if (result > 255) result = 255;
            return result;
        }

        public static Color StepColor(Color clr, int alpha)
        {
            if (alpha == 100) return clr;
            byte A = clr.A;
            byte R = clr.R;
            byte G = clr.G;
            byte B = clr.B;
            float fRef = 0;
            int clampedAlpha = Math.Min(alpha, 200);
            clampedAlpha = Math.Max(clampedAlpha, 0);

            // For example, 150 gives a step of 0.5, so each channel lands halfway to 255, and 50
            // lands halfway to 0.
            double step = (clampedAlpha - 100.0) / 100.0;
            if (step > 0.0)
            {
                fRef = 255.0f;
                step = 1.0 - step;
            }
            else
            {
                fRef = 0.0f;
                step = 1.0 + step;
            }
            R = (byte)BlendColour(R, fRef, step);
            G = (byte)BlendColour(G, fRef, step);
            B = (byte)BlendColour(B, fRef, step);

            return Color.FromArgb(A, R, G, B);
        }
    }
}

// Stand-in for the Pdfium.Net SDK (Patagames.Pdf): colour, matrix and rectangle types, laid out as PDFium takes them.
using System;
using System.Runtime.InteropServices;

namespace Patagames.Pdf
{
    /// <summary>An ARGB colour.</summary>
    public struct FS_COLOR
    {
        readonly uint argb;

        FS_COLOR(uint argb)
        {
            this.argb = argb;
        }

        public static FS_COLOR Transparent => new FS_COLOR(0);

        internal static FS_COLOR White => new FS_COLOR(0xFFFFFFFF);

        internal uint ToArgb() => argb;
    }

    /// <summary>A rectangle in page space, in the order left, top, right, bottom (PDFium's FS_RECTF).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct FS_RECTF
    {
        public float left;
        public float top;
        public float right;
        public float bottom;

        public FS_RECTF(float left, float top, float right, float bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }

        public float Width => right - left;
    }

    /// <summary>A PDF transformation matrix [a b c d e f]: x' = a x + c y + e, y' = b x + d y + f.</summary>
    public class FS_MATRIX
    {
        public float a, b, c, d, e, f;

        public FS_MATRIX()
        {
        }

        public FS_MATRIX(float a, float b, float c, float d, float e, float f)
        {
            this.a = a;
            this.b = b;
            this.c = c;
            this.d = d;
            this.e = e;
            this.f = f;
        }

        public void SetIdentity()
        {
            a = d = 1;
            b = c = e = f = 0;
        }

        /// <summary>Appends a rotation by fRadian (counter-clockwise in page space) around the point (x, y).</summary>
        public void Rotate(float fRadian, float x, float y)
        {
            float cos = (float)Math.Cos(fRadian), sin = (float)Math.Sin(fRadian);
            Concat(1, 0, 0, 1, -x, -y);
            Concat(cos, sin, -sin, cos, 0, 0);
            Concat(1, 0, 0, 1, x, y);
        }

        void Concat(float a2, float b2, float c2, float d2, float e2, float f2)
        {
            float na = a * a2 + b * c2, nb = a * b2 + b * d2;
            float nc = c * a2 + d * c2, nd = c * b2 + d * d2;
            float ne = e * a2 + f * c2 + e2, nf = e * b2 + f * d2 + f2;
            a = na; b = nb; c = nc; d = nd; e = ne; f = nf;
        }

        internal Pdfium.Matrix ToNative() => new Pdfium.Matrix { a = a, b = b, c = c, d = d, e = e, f = f };

        internal static FS_MATRIX FromNative(Pdfium.Matrix m) => new FS_MATRIX(m.a, m.b, m.c, m.d, m.e, m.f);
    }
}

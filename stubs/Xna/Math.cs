// Headless stand-in of the XNA Framework 3.1: the math types, computed for real.
using System;

namespace Microsoft.Xna.Framework
{
    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }

        public static Vector2 Zero { get { return new Vector2(0, 0); } }

        public static float Distance(Vector2 value1, Vector2 value2)
        {
            float x = value1.X - value2.X;
            float y = value1.Y - value2.Y;
            return (float)Math.Sqrt(x * x + y * y);
        }

        public static Vector2 operator -(Vector2 value1, Vector2 value2)
        {
            return new Vector2(value1.X - value2.X, value1.Y - value2.Y);
        }

        public static Vector2 operator -(Vector2 value)
        {
            return new Vector2(-value.X, -value.Y);
        }
    }

    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    // A 4x4 matrix for row vectors, as XNA multiplies them: a point times scale * rotation * translation
    public struct Matrix
    {
        /// <summary>
        /// Unlike XNA's sixteen float fields, the cells here are one array, so a copy of a Matrix
        /// refers to the same cells, and a default Matrix has no cells, so multiplying it throws a
        /// NullReferenceException where XNA would give zeros.
        /// </summary>
        float[,] cells;

        /// <summary>
        /// XNA offers this as the public Matrix.Identity property; here it is private, so outside
        /// code can only start from CreateScale, CreateRotationZ or CreateTranslation.
        /// </summary>
        static Matrix Identity()
        {
            Matrix matrix = new Matrix();
            matrix.cells = new float[4, 4];
            for (int i = 0; i < 4; i++) matrix.cells[i, i] = 1;
            return matrix;
        }

        public static Matrix CreateScale(Vector3 scales)
        {
            Matrix matrix = Identity();
            matrix.cells[0, 0] = scales.X;
            matrix.cells[1, 1] = scales.Y;
            matrix.cells[2, 2] = scales.Z;
            return matrix;
        }

        public static Matrix CreateRotationZ(float radians)
        {
            Matrix matrix = Identity();
            matrix.cells[0, 0] = (float)Math.Cos(radians);
            matrix.cells[0, 1] = (float)Math.Sin(radians);
            matrix.cells[1, 0] = -(float)Math.Sin(radians);
            matrix.cells[1, 1] = (float)Math.Cos(radians);
            return matrix;
        }

        public static Matrix CreateTranslation(Vector3 position)
        {
            Matrix matrix = Identity();
            matrix.cells[3, 0] = position.X;
            matrix.cells[3, 1] = position.Y;
            matrix.cells[3, 2] = position.Z;
            return matrix;
        }

        public static Matrix operator *(Matrix matrix1, Matrix matrix2)
        {
            Matrix product = new Matrix();
            product.cells = new float[4, 4];
            for (int row = 0; row < 4; row++)
                for (int column = 0; column < 4; column++)
                    for (int k = 0; k < 4; k++)
                        product.cells[row, column] += matrix1.cells[row, k] * matrix2.cells[k, column];
            return product;
        }
    }

    public struct Color
    {
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
        public byte A { get; set; }

        public Color(byte r, byte g, byte b, byte a)
            : this()
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public static Color White { get { return new Color(255, 255, 255, 255); } }
        public static Color Black { get { return new Color(0, 0, 0, 255); } }
        public static Color Red { get { return new Color(255, 0, 0, 255); } }
        public static Color DarkRed { get { return new Color(139, 0, 0, 255); } }
        public static Color Green { get { return new Color(0, 128, 0, 255); } }
        public static Color Blue { get { return new Color(0, 0, 255, 255); } }
        public static Color Yellow { get { return new Color(255, 255, 0, 255); } }
        public static Color Orange { get { return new Color(255, 165, 0, 255); } }
    }

    public struct Rectangle
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;

        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }
}

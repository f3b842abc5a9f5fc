namespace qualelia.Utility.Matrix
{
	using System;

	/// <summary>
	/// A point in double precision, transformed by <see cref="Matrix"/>.
	/// </summary>
	public struct PointD
	{
		public double X;
		public double Y;

		public PointD(double x, double y)
		{
			X = x;
			Y = y;
		}
	}

	/// <summary>
	/// A point with four coordinates (x, y, z, w).
	/// </summary>
	public struct Point4d
	{
		public double X, Y, Z, W;
	}

	/// <summary>
	/// A rows x columns matrix of doubles. 3x3 matrices are 2-D affine transforms with the same
	/// conventions as System.Drawing.Drawing2D.Matrix: points are row vectors (x, y, 1), the last
	/// row holds the offset, and A * B applies A first, then B.
	/// </summary>
	public class Matrix
	{
		private double[][] data;
		private int rows;
		private int columns;

		public Matrix(int rows, int columns)
		{
			this.rows = rows;
			this.columns = columns;
			data = new double[rows][];
			for (int i = 0; i < rows; i++)
				data[i] = new double[columns];
		}

		/// <summary>
		/// An affine transform mapping (x, y) to (x*m11 + y*m21 + dx, x*m12 + y*m22 + dy).
		/// </summary>
		public Matrix(double m11, double m12, double m21, double m22, double dx, double dy) : this(3, 3)
		{
			data[0][0] = m11; data[0][1] = m12;
			data[1][0] = m21; data[1][1] = m22;
			data[2][0] = dx; data[2][1] = dy; data[2][2] = 1;
		}

		public int Rows { get { return rows; } }

		public int Columns { get { return columns; } }

		public bool Square { get { return rows == columns; } }

		public double[][] Array { get { return data; } }

		public double this[int i, int j]
		{
			get { return data[i][j]; }
			set { data[i][j] = value; }
		}

		public Matrix Clone()
		{
			Matrix m = new Matrix(rows, columns);
			for (int i = 0; i < rows; i++)
				System.Array.Copy(data[i], m.data[i], columns);
			return m;
		}

		public static Matrix operator *(Matrix a, Matrix b)
		{
			if (a.columns != b.rows)
				throw new ArgumentException("Matrix dimensions do not match.");
			Matrix m = new Matrix(a.rows, b.columns);
			for (int i = 0; i < a.rows; i++)
				for (int j = 0; j < b.columns; j++)
				{
					double s = 0;
					for (int k = 0; k < a.columns; k++)
						s += a.data[i][k] * b.data[k][j];
					m.data[i][j] = s;
				}
			return m;
		}

		public static Matrix GetIdentity(int rows, int columns)
		{
			Matrix m = new Matrix(rows, columns);
			for (int i = 0; i < Math.Min(rows, columns); i++)
				m.data[i][i] = 1;
			return m;
		}

		public static Matrix GetTranslationMatrix(double dx, double dy)
		{
			return new Matrix(1, 0, 0, 1, dx, dy);
		}

		public static Matrix GetScaleMatrix(double sx, double sy)
		{
			return new Matrix(sx, 0, 0, sy, 0, 0);
		}

		/// <summary>
		/// Rotation by the angle in degrees, clockwise on screen (y down), as Matrix.Rotate.
		/// </summary>
		public static Matrix GetRotationMatrix(double degrees)
		{
			double r = degrees * Math.PI / 180.0;
			double c = Math.Round(Math.Cos(r), 15), s = Math.Round(Math.Sin(r), 15);
			return new Matrix(c, s, -s, c, 0, 0);
		}

		public bool IsInvertible
		{
			get { return Square && Invert() != null; }
		}

		public Matrix Inverse
		{
			get
			{
				Matrix m = Square ? Invert() : null;
				if (m == null)
					throw new InvalidOperationException("Matrix is not invertible.");
				return m;
			}
		}

		/// <summary>
		/// Gauss-Jordan elimination with partial pivoting; null when the matrix is singular.
		/// </summary>
		private Matrix Invert()
		{
			int n = rows;
			Matrix a = Clone();
			Matrix inv = GetIdentity(n, n);
			for (int c = 0; c < n; c++)
			{
				int p = c;
				for (int r = c + 1; r < n; r++)
					if (Math.Abs(a.data[r][c]) > Math.Abs(a.data[p][c]))
						p = r;
				if (a.data[p][c] == 0)
					return null;
				double[] t = a.data[p]; a.data[p] = a.data[c]; a.data[c] = t;
				t = inv.data[p]; inv.data[p] = inv.data[c]; inv.data[c] = t;
				double d = a.data[c][c];
				for (int j = 0; j < n; j++)
				{
					a.data[c][j] /= d;
					inv.data[c][j] /= d;
				}
				for (int r = 0; r < n; r++)
				{
					if (r == c || a.data[r][c] == 0)
						continue;
					double f = a.data[r][c];
					for (int j = 0; j < n; j++)
					{
						a.data[r][j] -= f * a.data[c][j];
						inv.data[r][j] -= f * inv.data[c][j];
					}
				}
			}
			return inv;
		}

		/// <summary>
		/// Transforms the points in place by this 3x3 affine matrix.
		/// </summary>
		public void TransformPoints(PointD[] points)
		{
			for (int i = 0; i < points.Length; i++)
			{
				double x = points[i].X, y = points[i].Y;
				points[i].X = x * data[0][0] + y * data[1][0] + data[2][0];
				points[i].Y = x * data[0][1] + y * data[1][1] + data[2][1];
			}
		}
	}
}

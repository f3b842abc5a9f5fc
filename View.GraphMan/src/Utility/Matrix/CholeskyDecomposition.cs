/*
 * Factors a square matrix A into a lower-triangular L with A = L·Lᵀ and uses L to solve A·X = B.
 * The constructor builds L row by row from A's lower triangle. While doing so it records whether A
 * is symmetric and whether every pivot came out positive. Solve refuses to run unless both flags
 * hold, then does a forward and a backward substitution with L.
 */
namespace qualelia.Utility.Matrix
{
	using System;
	/// <summary>
	/// Cholesky decomposition of symmetric matrix.
	/// </summary>
	/// <remarks>
	/// http://mathworld.wolfram.com/CholeskyDecomposition.html
	/// </remarks>
	internal class CholeskyDecomposition
	{
		/// <summary>
		/// Lower-triangular factor; entries above the diagonal are set to zero.
		/// </summary>
		private Matrix L;
		private bool symmetric;
		private bool positiveDefinite;

		public CholeskyDecomposition(Matrix value)
		{
			if(value == null)
			{
				throw new ArgumentNullException("value");
			}
			if(!value.Square)
			{
				throw new ArgumentException("Matrix is not square.", "value");
			}

			int rows = value.Rows;

			this.L = new Matrix(rows, rows);
			double[][] a = value.Array;
			double[][] l = this.L.Array;
			this.positiveDefinite = true;
			this.symmetric = true;

			// Example: A = [[4,2],[2,5]]. Row 0 gives l00 = √4 = 2. Row 1 gives l10 = (2-0)/2 = 1
			// and l11 = √(5-1²) = 2, so L = [[2,0],[1,2]].
			for(int i=0; i < rows; i++)
			{
				double[] li = l[i];
				double lii = 0;
				
				for(int j=0; j < i; j++)
				{
					double[] lj = l[j];
					double s = 0;

					for(int k=0; k < j; k++)
					{
						s += lj[k] * li[k];
					}

					// Uses only the lower triangle of a. s is reused to add this entry's square to
					// the running sum for the diagonal.
					li[j] = s = ((a[i][j] - s)/l[j][j]);
					lii += s*s;
					// Each off-diagonal pair is compared once, as j runs below i.
					symmetric &= (a[j][i] == a[i][j]);
				} // end for j

				lii = a[i][i] - lii;
				positiveDefinite &= (lii>0);
				// A non-positive pivot clears the flag and is clamped to 0, so Sqrt never receives
				// a negative value.
				l[i][i] = Math.Sqrt(Math.Max(lii, 0));
				for(int j=i+1; j < rows; j++)
				{
					l[i][j] = 0;
				}
			} //end for i

		}

		public bool Symmetric
		{
			get { return this.symmetric; }
		}

		public bool PositiveDefinite
		{
			get { return this.positiveDefinite; }
		}

		public Matrix LeftTriangularFactor
		{
			get { return this.L; }
		}

		/// <summary>
		/// With L = [[2,0],[1,2]] and B = [2,5], the forward pass gives Y = [1,2] and the backward
		/// pass gives X = [0,1], and A·[0,1] = [2,5].
		/// </summary>
		public Matrix Solve(Matrix value)
		{
			if(value==null)
			{
				throw new ArgumentNullException("value");
			}
			if(value.Rows != this.L.Rows)
			{
				throw new ArgumentException("Matrix dimensions do not match.");
			}
			if(!this.symmetric)
			{
				throw new System.InvalidOperationException("Matrix is not symmetric.");
			}
			if(!this.positiveDefinite)
			{
				throw new System.InvalidOperationException("Matrix is not positive definite.");
			}

			int rows = this.L.Rows;
			int columns = value.Columns;
			// Substitution works in place, so a copy keeps the caller's B unchanged.
			Matrix x = value.Clone();
			double[][] l= this.L.Array;

			// Solve L*Y = B;
			for(int k=0; k < this.L.Rows; k++)
			{
				// Forward pass: divides row k by its pivot, then removes its share from every
				// later row, for all right-hand columns at once.
				for(int j=0; j < columns; j++)
					x[k, j] /= l[k][k];
				for(int i = k+1; i < rows; i++)
				{
					for(int j=0; j< columns; j++)
						x[i, j] -= x[k, j] * l[i][k];
				}
			}
			
			// Solve L'*X = Y;
			for(int k=rows-1; k >= 0; k--)
			{
				// Backward pass uses Lᵀ by reading l[k][i], eliminating upward from the last row.
				for(int j=0; j < columns; j++)
					x[k, j] /= l[k][k];
				for(int i=0; i<k; i++)
				{
					for(int j=0; j<columns; j++)
						x[i, j] -= x[k, j] * l[k][i];
				}
			}

			return x;
		}
	}
}

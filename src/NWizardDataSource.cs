using System;

using Xceed.Chart.Core;
using Xceed.Chart.Standard;

namespace Xceed.Chart
{
	//***************************************
	/// <summary>
	/// The wizard's sample data. Every method is deterministic; the set argument picks one of
	/// several data sets so that two series of one chart differ.
	/// </summary>
	internal class NWizardDataSource
	{
		private static readonly int[][] m_IntSets = new int[][]
		{
			new int[] { 3, 7, 5, 9, 4, 8, 2, 6, 9, 5 },
			new int[] { 6, 2, 8, 5, 9, 3, 7, 4, 6, 8 },
			new int[] { 8, 5, 3, 6, 7, 9, 4, 2, 5, 7 }
		};

		//************************************************
		public static void PositiveIntData( DataSeries values, int nCount, int nSet )
		{
			int[] data = m_IntSets[nSet % m_IntSets.Length];
			for( int i = 0; i < nCount; i++ )
				values.Add( (double)data[i % data.Length] );
		}

		//************************************************
		public static void NegativeIntData( DataSeries values, int nCount, int nSet )
		{
			int[] data = m_IntSets[nSet % m_IntSets.Length];
			for( int i = 0; i < nCount; i++ )
				values.Add( (double)-data[i % data.Length] );
		}

		//************************************************
		/// <summary>
		/// Alternates the signs of a positive data set, the sets starting on opposite signs.
		/// </summary>
		public static void PosNegIntData( DataSeries values, int nCount, int nSet )
		{
			int[] data = m_IntSets[nSet % m_IntSets.Length];
			for( int i = 0; i < nCount; i++ )
				values.Add( (double)( ( ( i + nSet ) % 2 == 0 ) ? data[i % data.Length] : -data[i % data.Length] ) );
		}

		//************************************************
		/// <summary>
		/// Values around 20 on a slow wave. Set 0 is the base (a stock's open), 1 lies above it
		/// (high), 2 below it (low) and 3 close to it (close), so four sets form a stock chart.
		/// </summary>
		public static void PositiveFloatData( DataSeries values, int nCount, int nSet )
		{
			for( int i = 0; i < nCount; i++ )
			{
				double dBase = 20 + 4 * Math.Sin( i * 0.7 );
				switch( nSet % 4 )
				{
					case 1:
						dBase += 3.5;
						break;
					case 2:
						dBase -= 3.5;
						break;
					case 3:
						dBase += 1.5 * Math.Cos( i * 1.3 );
						break;
				}
				values.Add( Math.Round( dBase, 2 ) );
			}
		}

		//************************************************
		/// <summary>
		/// A cardioid r = a(1 + cos t) at nCount evenly spaced angles, in degrees.
		/// </summary>
		public static void Cardioid( DataSeries values, DataSeries angles, int nCount )
		{
			for( int i = 0; i < nCount; i++ )
			{
				double dAngle = i * 360.0 / nCount;
				values.Add( 10 * ( 1 + Math.Cos( dAngle * Math.PI / 180 ) ) );
				angles.Add( dAngle );
			}
		}

		//************************************************
		private static double SurfaceValue( double x, double z )
		{
			return 10 + 5 * Math.Sin( x / 3 ) * Math.Cos( z / 4 );
		}

		//************************************************
		/// <summary>
		/// Fills the grid the caller has sized.
		/// </summary>
		public static void FillGridSurface( GridSurfaceSeries series )
		{
			for( int x = 0; x < series.Data.SizeX; x++ )
				for( int z = 0; z < series.Data.SizeZ; z++ )
					series.Data.SetValue( x, z, SurfaceValue( x, z ) );
		}

		//************************************************
		/// <summary>
		/// Fills the mesh the caller has sized, its nodes on a regular grid.
		/// </summary>
		public static void FillMeshSurface( MeshSurfaceSeries series )
		{
			for( int x = 0; x < series.Data.SizeX; x++ )
				for( int z = 0; z < series.Data.SizeZ; z++ )
					series.Data.SetValue( x, z, SurfaceValue( x, z ), x, z );
		}

		//************************************************
		/// <summary>
		/// Sizes the mesh and fills it with a spiral: the rows run outwards, each turned a little
		/// further than the last, and the height rises with the radius.
		/// </summary>
		public static void SpiralMesh( MeshSurfaceSeries series )
		{
			series.Data.SetGridSize( 20, 20 );

			for( int x = 0; x < 20; x++ )
			{
				for( int z = 0; z < 20; z++ )
				{
					double dRadius = 1 + z;
					double dAngle = x * 2 * Math.PI / 19 + z * 0.25;
					series.Data.SetValue( x, z, dRadius / 2, dRadius * Math.Cos( dAngle ), dRadius * Math.Sin( dAngle ) );
				}
			}
		}
	}
}

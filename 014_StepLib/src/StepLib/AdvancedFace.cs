using System.Windows.Forms;
namespace StepLib
{
	/// <summary>
	/// Surface kinds a face can have.
	/// </summary>
	public enum FaceType
	{
		PLANE,
		CYLINDRICAL_SURFACE,
		CONICAL_SURFACE,
		TOROIDAL_SURFACE,
		SPHERICAL_SURFACE,
		SURFACE_OF_REVOLUTION,
		B_SPLINE_SURFACE,
		B_SPLINE_SURFACE_WITH_KNOTS,
		SURFACE_OF_LINEAR_EXTRUSION,
		// 99 is where the name lookup in LeggiDatiFaccia ends when no name matches.
		NCONS = 99
	}

	/// <summary>
	/// Curve kinds an edge can have; the explicit values fix each kind's number.
	/// </summary>
	public enum EdgeType
	{
		LINE = 0,
		CIRCLE = 1,
		B_SPLINE_CURVE_WITH_KNOTS = 2,
		B_SPLINE_CURVE = 3,
		ELLIPSE = 4,
		PARABOLA = 5,
		// 99 is where the name lookup in LeggiDatiEdge ends when no name matches; NONE is its
		// other name.
		NCONS = 99,
		NONE = NCONS
	}
}

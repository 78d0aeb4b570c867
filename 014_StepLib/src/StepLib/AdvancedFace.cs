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
		SURFACE_OF_LINEAR_EXTRUSION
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
		ELLIPSE = 4
	}
}

using UnityEngine;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Xft
{
	//xff rendertype.
	public enum RENDER_TYPE
	{
		Sprite,
		RibbonTrail,
		
		Cone,//copy from ribbontrail
		
		CustomMesh,
		
		Rope,//copy from ribbontrail,support simple uv animation
		
		SphericalBillboard,//spherical bilboard sprite.
	};

	//use for gravity affector.
	public enum GAFTTYPE
	{
		Planar,
		Spherical,//suck to a point pos.
	};

	//for smoke world bomb.
	public enum BOMBTYPE
	{
		/// <summary>
		/// Planar 0 and Spherical 1 match GAFTTYPE; Cylindrical at 2 exists only here.
		/// </summary>
		Planar,
		Spherical,//suck to a point pos.
		Cylindrical,
	};

	public enum COLLITION_TYPE
	{
		Sphere,
		CollisionLayer,
		Plane,
	};

	public enum RSTYPE
	{
		NONE,
		SIMPLE,
		CURVE,
		CURVE01,
		RANDOM,
	};

	public enum STYPE
	{
		BILLBOARD,
		BILLBOARD_SELF,
		XY,	
		BILLBOARD_Y,
	};

	public enum AFFECTORTYPE
	{
		/// <summary>
		/// Numbered 0 to 13 by position; UVScaleAffector is last at 13.
		/// </summary>
		RotateAffector,
		UVAffector,
		UVRotAffector,
		ScaleAffector,
		ColorAffector,
		GravityAffector,
		BombAffector,
		AirFieldAffector,
		JetAffector,
		VortexAffector,
		TurbulenceAffector,
		DragAffector,
		SineAffector,
		UVScaleAffector,
	}

	/// <summary>
	/// Explicit values 0 to 8: the centre first, then the four corners, then the edge midpoints.
	/// </summary>
	public enum ORIPOINT
	{
		  CENTER = 0,
		  LEFT_UP = 1,
		  LEFT_BOTTOM = 2,
		  RIGHT_BOTTOM = 3,
		  RIGHT_UP = 4,
		  BOTTOM_CENTER = 5,
		  TOP_CENTER = 6,
		  LEFT_CENTER = 7,
		  RIGHT_CENTER = 8,
	}

	/// <summary>
	/// Values are explicit: Fixed 0, Curve_OBSOLETE 1, Curve01 2.
	/// </summary>
	public enum MAGTYPE:int
	{
		  Fixed				= 0,
		  Curve_OBSOLETE	= 1,	// obsolete
		  Curve01			= 2,
	}

	public enum EEmitWay
	{
		ByRate = 0,
		ByDistance,
		ByCurve,
	}

	public enum COLOR_CHANGE_TYPE
	{
		Constant,
		Gradient,
	}

	/// <summary>
	/// The first three match WRAP_TYPE in name and value (0 to 2); CURVE at 3 has no WRAP_TYPE
	/// counterpart.
	/// </summary>
	public enum COLOR_GRADUAL_TYPE
	{
		CLAMP,
		LOOP,
		REVERSE,
		CURVE,
	}
	public enum WRAP_TYPE
	{
		  CLAMP,	/// clamp
		  LOOP,		/// loop
		  REVERSE,	/// reverse
	}//////////////////////////////////////////////////////////////////////////
	public enum EMITTYPE
	{
		POINT, /* !< point */
		BOX, /* !< box */
		SPHERE, /* !< sphere */
		CIRCLE, /* !< circle */
		LINE, /* !< line */
		Mesh,
	}

	public enum DIRECTION_TYPE
	{
		Planar,
		Cone,
		Sphere,
		Cylindrical
	}
	
	public enum UVTYPE
	{
		None,
		TextureSheetAnimation,
		UVScroll,
		UVScale,
	}
	//uv stretch.
	public enum UV_STRETCH
	{
		Vertical,
		Horizontal,
	}

	
	public enum MESHEMIT_TYPE
	{
		ByVertex,
		ByTriangle,
	}
}

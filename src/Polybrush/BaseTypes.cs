using System;
using UnityEngine;

namespace Polybrush
{
	/**
	 *	@enum z_PaintMode
	 *	Selects the way a brush paints. Depending on the selected mode, the
	 *	brush drag/click behavior changes.
	 */
	public enum z_PaintMode
	{
		/**
		 *	Brushing will stamp colors and effects onto the target mesh
		 *	elements. This is mode is the recommended way to paint meshes.
		 */
		Brush = 0,

		/**
		 *	Filling a mesh will color all the faces inside the selected
		 *	object. This will open up holes in the mesh's color if used
		 *	in concave shapes.
		 */
		Fill  = 1,

		/**
		 *	Flooding a mesh is similar to filling, but only paints free faces
		 *	and will not pass through holes.
		 */
		Flood = 2
	}

	/**
	 *	@enum z_Direction
	 *	Defines directionality used when evaluating relative surface rotation.
	 */
	public enum z_Direction
	{
		/// <summary>
		/// Explicit values keep stored numbers stable if members are reordered.
		/// </summary>
		BrushNormal  = 0,
		VertexNormal = 1,
		Up           = 2,
		Right        = 3,
		Forward      = 4
	}

	/**
	 *	Defines placement direction when utilizing the scene raycast placement tool.
	 */
	public enum z_PlacementDirection
	{
		/// <summary>
		/// No explicit values, so inserting or reordering members changes the stored numbers.
		/// </summary>
		SurfaceNormal,
		Up,
		Down,
		Left,
		Right,
		Forward,
		Backward
	}

	/**
	 *	@enum z_BrushMirror
	 *	Toggles brush mirror behavior when planting along the X, Y, or Z coordinate space.
	 */
	[System.Flags]
	public enum z_BrushMirror
	{
		/// <summary>
		/// Flags combine. X | Z = 5 mirrors across both axes, and None means no mirroring.
		/// </summary>
		None = 0,
		X = 1 << 0,
		Y = 1 << 1,
		Z = 1 << 2
	}

	/**
	 *	@enum z_ComponentIndexType
	 *	Specifies data targets when selecting objects to modify vertex attributes of.
	 */
	public enum z_ComponentIndexType
	{
		/**
		 *	Toggle applying attribute to vertex positions array.
		 */
		Vector = 0,

		/**
		 *	Toggle applying to vertex colors array.
		 */
		Color,

		/**
		 *	Toggle applying to other vertex attributes array.
		 */
		Index	
	}

	[Flags]
	public enum z_SelectionRenderState
	{
		/// <summary>
		/// Flags combine. Wireframe | Outline = 3 draws both.
		/// </summary>
		None			= 0,
		Wireframe 		= 1 << 0,
		Outline 			= 1 << 1
	}

	public interface z_IHasDefault
	{
		/**
		 * Reset serializable values to their default value.
		 */
		void SetDefaultValues();
	}

	public interface z_IValid
	{
		bool IsValid { get; }
	}

	/**
	 * The source for a model utilized during Pb_Object creation.
	 */
	public enum z_ModelSource
	{
		/// <summary>
		/// Explicit values keep stored numbers stable if members are reordered.
		/// </summary>
		Imported 						= 0,
		Asset 							= 1,
		Scene							= 2,
		AdditionalVertexStreams			= 3
	}

	public enum z_MirrorCoordinateSpace
	{
		World = 0,
		Camera = 1
	}

	/// <summary>
	/// Values are powers of two but the enum is not marked Flags. There is no 0 member, so
	/// default(Culling) matches no named value.
	/// </summary>
	public enum Culling
	{
		Back = 1,
		Front = 2,
		FrontBack = 4
	}
}

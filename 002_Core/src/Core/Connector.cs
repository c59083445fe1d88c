/*
 * Defines Connector, an IDoorSize data holder like Anchor but built in double mode, with an extra
 * Span value and a public Target side that the constructor fills from its arguments.
 */
namespace Core
{
	using System;
	using System.Windows.Forms;
	using Core;

	/// <summary>
	/// 核心包，此包包含游戏的数据类集
	/// </summary>




	/// <summary>
	/// 传送门类
	/// </summary>
	public class Connector : IDoorSize
	{
		/// <summary>
		/// Target is a public field rather than a property, so it can be reassigned directly after
		/// construction.
		/// </summary>
		public SideKind Target;

		//属性区
		private DoorMode mode;

		public DoorMode Mode
		{
			get
			{
				return mode;
			}
			set
			{
				mode = value;
			}
		}

		private float leafWidth;

		public float LeafWidth
		{
			get
			{
				return leafWidth;
			}
			set
			{
				leafWidth = value;
			}
		}

		private float leafHeight;

		public float LeafHeight
		{
			get
			{
				return leafHeight;
			}
			set
			{
				leafHeight = value;
			}
		}

		private float span;

		public float Span
		{
			get
			{
				return span;
			}
			set
			{
				span = value;
			}
		}

		public Connector(float width, float height, float spanValue, SideKind target)
		{
			Mode = DoorMode.ModeDouble;
			LeafWidth = width;
			LeafHeight = height;
			Span = spanValue;
			Target = target;
		}
	}
}

/*
 * Defines Anchor, an IDoorSize data holder whose mode, leaf width and leaf height are plain stored
 * values with no range checks.
 */
namespace Core
{
	using System.Windows.Forms;
	using Core;

	/// <summary>
	/// 核心包，此包包含游戏的数据类集
	/// </summary>




	/// <summary>
	/// 瞬间移动类
	/// </summary>
	public class Anchor : IDoorSize
	{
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

		//默认矩形类型是瞬移矩形
		public Anchor(float width, float height)
		{
			// Mode starts as ModeSingle, but its setter is public, so callers may change it after
			// construction.
			Mode = DoorMode.ModeSingle;
			LeafWidth = width;
			LeafHeight = height;
		}
	}
}

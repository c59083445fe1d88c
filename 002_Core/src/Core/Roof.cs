/*
 * Models a single-slope roof cross-section from ten dimensions and derives from them the outer
 * frame polygon, the inner wall polygon, the pitch and heights along the width. Every derived
 * value is a property computed on each read from the private fields, so results follow
 * SetDimensions at once with no cache. The chain runs from rise and run to the slope ratios and
 * Angle, then to the rafter lengths, wall heights and offsets, and finally to the outlines and
 * clearance methods. Direction mirrors the shapes: Left puts the wall side at x = 0, Right puts
 * the ridge side there.
 */
using System;
using graficInterface;
using System.Windows.Forms;

namespace Core
{
  public class Roof
  {
    /// <summary>
    /// Maps the lettered inputs to fields in order: A ridge height, B wall height, C length, D
    /// ridge length, E/F/G/H the wall, side, ridge and base margins, G1 rafter thickness.
    /// </summary>
    public Roof(SlopeDirection orientation, float A, float B, float C, float D, float E, float F, float G, float H, float G1)
    {
      Direction = orientation;
      ridgeHeight = A;
      wallHeight = B;
      length = C;
      ridgeLength = D;
      wallMargin = E;
      sideMargin = F;
      ridgeMargin = G;
      baseMargin = H;
      rafterThickness = G1;
    }

    /// <summary>
    /// Same assignments as the constructor, so one instance can take new dimensions and all derived
    /// properties follow.
    /// </summary>
    public void SetDimensions(SlopeDirection orientation, float A, float B, float C, float D, float E, float F, float G, float H, float G1)
    {
      Direction = orientation;
      ridgeHeight = A;
      wallHeight = B;
      length = C;
      ridgeLength = D;
      wallMargin = E;
      sideMargin = F;
      ridgeMargin = G;
      baseMargin = H;
      rafterThickness = G1;
    }

    public graficInterface.Vector2[] FrameOutline
    {//aussen umfang
      get
      {
        // Stays null and is returned as such when Direction is neither Left nor Right, after a
        // message box is shown.
        Vector2[] outline = null;
        if (Direction == SlopeDirection.Left)
        {
          // Five points from the bottom of the wall side, up the wall, along the slope to the
          // ridge start, across the ridge and down; shifted by LeftOffset and baseMargin so the
          // wall outline's corner lands at the origin.
          outline = new Vector2[]{ new Vector2(-this.LeftOffset, -this.baseMargin),
                         new Vector2(-this.LeftOffset, -this.baseMargin + this.wallHeight),
                         new Vector2(-this.LeftOffset + this.length-this.ridgeLength, -this.baseMargin + this.ridgeHeight),
                         new Vector2(-this.LeftOffset + this.length, -this.baseMargin + this.ridgeHeight),
                         new Vector2(-this.LeftOffset + this.length, -this.baseMargin)};
        }
        else if (Direction == SlopeDirection.Right)
        {
          outline = new Vector2[]{ new Vector2(-this.sideMargin, -this.baseMargin),
                         new Vector2(-this.sideMargin, -this.baseMargin + this.ridgeHeight),
                         new Vector2(-this.sideMargin + this.ridgeLength, -this.baseMargin + this.ridgeHeight),
                         new Vector2(-this.sideMargin + this.length, -this.baseMargin + this.wallHeight),
                         new Vector2(-this.sideMargin + this.length, -this.baseMargin)};
        }
        else { System.Windows.Forms.MessageBox.Show("unbekante Dachschrägenrichtung"); }

        return outline;
      }
    }

    public graficInterface.Vector2[] WallOutline
    {
      get
      {
        Vector2[] outline = null;
        if (Direction == SlopeDirection.Left)
        {
          // Same point order as the frame; the flat top starts at x = WallWidth - RightWallHeight,
          // so RightWallHeight serves as the horizontal ridge section here.
          outline = new Vector2[]{new Vector2(0,0),
                         new Vector2(0,this.LeftWallHeight),
                         new Vector2(this.WallWidth-this.RightWallHeight, this.TotalHeight),
                         new Vector2(this.WallWidth, this.TotalHeight),
                         new Vector2(this.WallWidth, 0)};
        }
        else if (Direction == SlopeDirection.Right)
        {
          // Mirror of the Left case: ridge section first from x = 0, then the slope down to
          // LeftWallHeight at x = WallWidth.
          outline = new Vector2[]{new Vector2(0,0),
                         new Vector2(0,this.TotalHeight),
                         new Vector2(this.RightWallHeight, this.TotalHeight),
                         new Vector2(this.WallWidth, this.LeftWallHeight),
                         new Vector2(this.WallWidth, 0)};
        }
        else { System.Windows.Forms.MessageBox.Show("unbekante Dachschrägenrichtung"); }

        return outline;
      }
    }

    public SlopeDirection Direction
    {
      get { return direction; }
      private set { direction = value; }
    }

    public float Angle
    {//dachneigungswinkel Grad
      get
      {
        // Example: ridge 300, wall 100, length 500, ridge length 100 give atan(200 / 400) ≈ 26.57
        // degrees.
        return (float)(Math.Atan((this.ridgeHeight - this.wallHeight)/ (this.length - this.ridgeLength)) * 180/Math.PI);
      }
    }

    public SectionMode FrameSides
    {
      get 
      {
        // First means only the wall side has height, Second only the ridge side; both are checked
        // on the raw inputs, not on derived heights.
        if (this.wallHeight > 0 && this.ridgeLength > 0) { return SectionMode.Both; }
        else if (this.wallHeight > 0) { return SectionMode.First; }
        else if (this.ridgeLength > 0) { return SectionMode.Second; }
        
        return SectionMode.None;
      }
    }

    public SectionMode WallSides
    {
      get
      {
        // Same classification as FrameSides but on the derived inner heights, which are clamped to
        // zero.
        if (this.LeftWallHeight > 0 && this.RightWallHeight > 0) { return SectionMode.Both; }
        else if (this.LeftWallHeight > 0) { return SectionMode.First; }
        else if (this.RightWallHeight > 0) { return SectionMode.Second; }

        return SectionMode.None;
      }
    }
    
    // Ständerabstand DofrgnzugsartWandseite
    public float LeftRafterLength
    {
      get
      {
        // Vertical cut through a rafter of thickness G1 at the pitch; with 20 and 26.57 degrees
        // this is 20 / 0.894 ≈ 22.36.
        return this.rafterThickness / (float)Math.Cos(this.Angle/180f*Math.PI);
      }
      
    }

    // Ständerabstand Firstseite
    public float RightRafterLength
    {
      get
      {
        // Horizontal cut through the rafter; 20 / sin(26.57°) ≈ 44.72 in the same example.
        return this.rafterThickness / (float)Math.Sin(this.Angle/180f*Math.PI);
      }
    }

    // gesamte Höhe im zusammengebauten Objekt bereits mit mindestvorstand
    public float TotalHeight
    {
      get
      {
        // Rounded to two decimals, the same rounding GetHeightAt applies, so its cap compares like
        // values.
        return (float)Math.Round(this.ridgeHeight - this.RightOffset - this.baseMargin,2);
      }
    }

    // Höhe der Wandseite
    public float LeftWallHeight
    {
      get
      {
        // Example with all margins 10: 100 - 22.36 - 10 + 10 × 0.5 = 72.64.
        float h = this.wallHeight - this.LeftRafterLength - this.baseMargin  + this.wallMargin * this.LeftSlopeRatio;
        if (h < 0)
        {
          h = 0;
        }
        return h;
      }
    }

    // Gesamtlänge im zusammengebauten Objekt bereits mit mindestvorstand
    public float WallWidth
    {
      get
      {
        // Depends on LeftOffset, which itself depends on whether the wall side still has height.
        return this.length - this.LeftOffset - this.sideMargin;
      }
    }

    // Länge der Firstseite
    public float RightWallHeight
    {
      get
      {
        // Example with all margins 10: 100 - 44.72 - 10 + 10 × 2 = 65.28.
        float h = this.ridgeLength - this.RightRafterLength - this.sideMargin + this.ridgeMargin * this.RightSlopeRatio;
        if (h < 0)
        {
          h = 0;
        }
        return h;
      }
    }

    /// <summary>
    /// Wandseite vorhanden
    /// </summary>
    public bool HasLeftWall
    {
      get {
        return this.LeftWallHeight > 0;
      }
    }

    // Entfernung Thermhaut zu Haupt-Sparrenaussenkante
    public float LeftOffset
    {
      get {
        if (this.HasLeftWall)
        {
          return this.wallMargin;
        }
        else
        {
          // Without a wall side, the offset grows horizontally by (baseMargin - wallHeight) times
          // RightSlopeRatio plus the horizontal rafter cut.
          return this.RightRafterLength + (this.baseMargin - this.wallHeight) * this.RightSlopeRatio;
        }
      }
    }

    // Entfernung Thermhaut zu Sempersparrenaussenkante
    public float RightOffset
    {
      get
      {
        if (this.HasRightWall)
        {
          return this.ridgeMargin;
        }
        else
        {
          // Counterpart for a missing ridge side, growing vertically with LeftSlopeRatio and the
          // vertical rafter cut.
          return this.LeftRafterLength + (this.sideMargin - this.ridgeLength) * this.LeftSlopeRatio;
        }
      }
    }

    public float GetHeightAt(float pos)
    {
      // Mirrors pos so it is always measured from the wall side.
      if (Direction == SlopeDirection.Right)
      {
        pos = this.WallWidth - pos;
      }

      // Linear rise from the wall side; in the example pos 50 gives 72.64 + 25 = 97.64, and the
      // cap below holds it at TotalHeight along the flat ridge section.
      float h = this.LeftWallHeight + pos * this.LeftSlopeRatio;

      if (h > this.TotalHeight)
      {
        h = this.TotalHeight;
      }

      return (float)Math.Round(h,2);
    }

    public float GetRafterClearance(float pos, float l)
    {
      // useL is true on the sloped section and false on the flat ridge section, using the same
      // boundaries as WallOutline.
      bool useL = true;
      if (Direction == SlopeDirection.Left)
      {       
        if (pos > this.WallWidth - this.RightWallHeight)
        {
          useL = false;
        }
      }
      if (Direction == SlopeDirection.Right)
      {
        if (pos < this.RightWallHeight)
        {
          useL = false;
        }
      }

      // On the slope a layer of thickness l takes l / cos(Angle) vertically; on the flat part it
      // stays l.
      float w = useL ? l / (float)Math.Cos(this.Angle / 180f * Math.PI) : l;
      
      return this.GetHeightAt(pos) - l - w;
    }

    /// <summary>
    /// beide seiten vor_ln ist die länge des ersten vortostens als volle breite
    /// hinterher ist als schrägenwinkel gedacht
    /// </summary>
    public float GetTotalClearance(float pos, float vor_l, float vor, float hinter, float hinter_l)
    {
      bool useL = true;
      if (Direction == SlopeDirection.Left)
      {
        if (pos > this.WallWidth - this.RightWallHeight)
        {
          useL = false;
        }
      }
      if (Direction == SlopeDirection.Right)
      {
        if (pos < this.RightWallHeight)
        {
          useL = false;
        }
      }

      float vor_w = useL ? vor_l / (float)Math.Cos(this.Angle / 180f * Math.PI) : vor_l;
      // Front layers: vor is subtracted as given and vor_l is scaled by the same section rule as
      // in GetRafterClearance.
      float gesHoehe = this.GetHeightAt(pos) - vor - vor_w;

      float hinter_w = useL ? hinter_l / (float)Math.Cos(this.Angle / 180f * Math.PI) : hinter_l;

      // Rear layers are added back, with hinter_l scaled by the same section rule.
      return gesHoehe + hinter + hinter_w;
    }

    /// <summary>
    /// verhältnis Wandseite zu Firsthöhe in y Richtung
    /// </summary>
    public float LeftSlopeRatio
    {
      get
      {
        // Both ratios divide by a difference of inputs, so equal heights or equal lengths give
        // infinite or NaN float results rather than exceptions.
        return this.rise / this.run; 
      }
    }

    /// <summary>
    /// verhältnis Firsthöhe zu Wandseite in x Richtung
    /// </summary>
    public float RightSlopeRatio
    {
      get
      {
        return this.run / this.rise;
      }
    }

    private float rise
    {
      get
      {
        return this.ridgeHeight - this.wallHeight;
      }
    }

    private float run
    {
      get
      {
        return this.length - this.ridgeLength;
      }
    }

    /// <summary>
    /// Zeigt an, ob eine schräge am ende oder anfang besteht
    /// </summary>
    public bool HasRightWall
    {
      get
      {
        return RightWallHeight > 0;
      }
    }

    /// <summary>
    /// Raw inputs; every other value is derived from these on demand.
    /// </summary>
    float ridgeHeight;
    float wallHeight;
    float length;
    float ridgeLength;
    float wallMargin;
    float sideMargin;
    float ridgeMargin;
    float baseMargin;
    float rafterThickness;
    SlopeDirection direction;

   
  }
}

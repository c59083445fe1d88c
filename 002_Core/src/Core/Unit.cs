/*
 * Holds one unit's combat stats, profile and side as a serializable board part that attaches
 * itself to a board when created. The constructor copies every argument into its property, then
 * locks both the unit and the board and appends the unit to the board's Drillings collection.
 */
using System; 
using System.Windows.Forms; 
namespace Core
{
    [Serializable]
    public class Unit : Core.IBoardPart
    {
        private Alignment orientation;
        private Panel3 board;
        private Side side;
        private bool isVisible;
        private bool isLocked;
        public Alignment Orientation { get { return orientation; } set { orientation = value; } }
        public Panel3 Board { get { return board; } set { board = value; } }
        public Side Side { get { return side; } set { side = value; } }
        public bool IsVisible { get { return isVisible; } set { isVisible = value; } }
        public bool IsLocked { get { return isLocked; } set { isLocked = value; } }
        /// <summary>
        /// Shared by every Unit and not read anywhere in this class.
        /// </summary>
        public static bool EnabledByDefault = true;
        /// <summary>
        /// The body is empty, so calling this leaves every stat unchanged.
        /// </summary>
        public void Recalculate() { }
        private float speed; private float range; private float damage; private float cooldown; private float armor; private float maxHealth;
        private PanelSide profile;
        public float Speed { get { return speed; } set { speed = value; } }
        public float Range { get { return range; } set { range = value; } }
        public float Damage { get { return damage; } set { damage = value; } }
        public float Cooldown { get { return cooldown; } set { cooldown = value; } }
        public float Armor { get { return armor; } set { armor = value; } }
        public float MaxHealth { get { return maxHealth; } set { maxHealth = value; } }
        public PanelSide Profile { get { return profile; } set { profile = value; } }
        /// <summary>
        /// maxHealth comes before armor here, unlike the field order, so a call passing (…, 5, 100,
        /// …) sets MaxHealth 5 and Armor 100.
        /// </summary>
        public Unit(Panel3 board, float speed, float range, float damage, float cooldown, float maxHealth, float armor, PanelSide profile, Side side)
        {
            // Every new unit starts bottom-aligned whatever the arguments.
            Orientation = Alignment.AlignBottom;
            Board = board;

            Speed = speed;
            Range = range;
            Damage = damage;
            Cooldown = cooldown;
            MaxHealth = maxHealth;
            Armor = armor;
            Profile = profile;

            Side = side;

            IsVisible = true;
            IsLocked = true;

            // A null board throws here, before the unit is added.
            Board.IsLocked = true;
            // Each construction appends one more entry, even for repeated units on the same board.
            board.Drillings.Add(this);

        }
    }
}

/*
 * Mutable state of one confetti piece: its top-left position and square box size in pixels, its
 * per-tick vertical, sideways and spin steps, its fill colour and shape, and whether the engine
 * moves and draws it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DalriZo.Common.Effects
{
    internal class ConfettiParticle
    {
        public float X { get; set; }
        public float Y { get; set; }

        public float Size { get; set; }

        public float Speed { get; set; }

        public float HorizontalSpeed { get; set; }

        public float Rotation { get; set; }

        public float RotationSpeed { get; set; }

        public Color Color { get; set; }

        public ConfettiShape Shape { get; set; }

        public bool IsActive { get; set; }
    }
}

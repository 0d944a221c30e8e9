/*
 * A docked, double-buffered panel that paints a small red square at its centre on every repaint.
 * It also holds a Windows Forms timer, a random source and a list of ConfettiParticle records, a
 * type declared below as plain public fields.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;

namespace DalriZo.Forms.Controls
{
    public class CelebrationCanvas : Panel
    {
        private readonly System.Windows.Forms.Timer _animationTimer;
        private readonly List<ConfettiParticle> _confetti =
            new List<ConfettiParticle>();

        private readonly Random _random = new Random();

        public CelebrationCanvas()
        {
            // Double buffering paints each frame off-screen first, which avoids flicker on
            // repeated repaints.
            DoubleBuffered = true;
            Dock = DockStyle.Fill;

            // An interval of 16 ms works out to about 62 ticks per second while the timer runs.
            _animationTimer = new System.Windows.Forms.Timer
            {
                Interval = 16
            };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            using (var brush = new SolidBrush(Color.Red))
            {
                // A 20×20 square is offset by half its size from the centre. For example, a
                // 300-wide panel gives x = 150 − 10 = 140, so the square spans 140 to 160. Integer
                // division drops the half pixel on odd sizes.
                e.Graphics.FillRectangle(
                    brush,
                    Width / 2 - 10,
                    Height / 2 - 10,
                    20,
                    20);
            }
        }
    }

    /// <summary>
    /// Per-particle state held as public mutable fields, with no behaviour of its own.
    /// </summary>
    internal class ConfettiParticle
    {
        public float X;
        public float Y;
        public float Size;
        public float Speed;
        public float Rotation;
        public float RotationSpeed;
        public Color Color;
    }
}

/*
 * Animates falling confetti over a Windows Forms control. Start fills a list of randomly placed
 * particles and starts a timer. Every tick moves each particle, sends any that fell past the
 * bottom back above the top, wraps those leaving the sides, and invalidates the control. The
 * engine never paints by itself: its owner must call Draw with the control's Graphics when it
 * repaints, for example from its Paint event. Stop halts the timer and empties the list, so the
 * next repaint shows no confetti.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DalriZo.Common.Effects
{
    internal class ConfettiEngine
    {
        /// <summary>
        /// This is the Windows Forms timer, so Tick runs on the UI thread and particle updates
        /// never overlap with Draw reading the same list.
        /// </summary>
        private readonly Timer _animationTimer;
        private readonly List<ConfettiParticle> _particles = new List<ConfettiParticle>();
        private readonly Random _random = new Random();
        private readonly Control _surface;

        public ConfettiEngine(Control surface)
        {
            // A null surface fails here, at construction, rather than on the first tick or draw.
            _surface = surface ?? throw new ArgumentNullException(nameof(surface));

            // A 16 ms interval asks for about 62 updates per second. Each update moves particles
            // by fixed per-tick amounts, so a slower timer makes the confetti fall more slowly.
            _animationTimer = new Timer
            {
                Interval = 16 // ~60 FPS
            };

            _animationTimer.Tick += AnimationTimer_Tick;
        }

        private void AnimationTimer_Tick(object sender, EventArgs e)
        {
            // Positions are updated before invalidating, so the repaint that follows shows the new
            // frame.
            UpdateParticles();
            _surface.Invalidate();
        }

        private void UpdateParticles()
        {
            foreach (var particle in _particles)
            {
                if (!particle.IsActive)
                    continue;

                particle.Y += particle.Speed;
                particle.X += particle.HorizontalSpeed;
                particle.Rotation += particle.RotationSpeed;

                // Recycling keeps the particle count constant. Once Y passes Height + Size, the
                // piece respawns 20 to 199 px above the view at a random X, with new speeds:
                // vertical 2 to 5, sideways -1 to 1 and spin -4 to 4 per tick. Example: with
                // Height 400 and Size 10, a Y of 411 triggers a respawn.
                if (particle.Y > _surface.Height + particle.Size)
                {
                    particle.Y = -_random.Next(20, 200);
                    particle.X = _random.Next(_surface.Width);
                    particle.Speed = (float)(_random.NextDouble() * 3 + 2);
                    particle.HorizontalSpeed = (float)(_random.NextDouble() * 2 - 1);
                    particle.Rotation = _random.Next(360);
                    particle.RotationSpeed = (float)(_random.NextDouble() * 8 - 4);
                }

                // This is the sideways wrap: a piece leaving the left edge moves to the right
                // edge, and one passing the right edge moves just off the left, so it re-enters
                // from the other side.
                if (particle.X < -particle.Size)
                    particle.X = _surface.Width;

                if (particle.X > _surface.Width)
                    particle.X = -particle.Size;
            }
        }

        public void Start(int particleCount = 150)
        {
            // Clearing first means a second call to Start replaces the confetti instead of adding
            // to it. A count of zero or less leaves the list empty while the timer still runs.
            _particles.Clear();
            CreateParticles(particleCount);
            _animationTimer.Start();
            _surface.Invalidate();
        }

        public void Stop()
        {
            _animationTimer.Stop();
            _particles.Clear();
            _surface.Invalidate();
        }

        public void Draw(Graphics graphics)
        {
            foreach (var particle in _particles)
            {
                if (!particle.IsActive)
                    continue;

                DrawParticle(graphics, particle);
            }
        }

        /// <summary>
        /// A shape outside the four handled values is skipped and draws nothing.
        /// </summary>
        private void DrawParticle(Graphics graphics, ConfettiParticle particle)
        {
            switch (particle.Shape)
            {
                case ConfettiShape.Square:
                    DrawSquare(graphics, particle);
                    break;

                case ConfettiShape.Circle:
                    DrawCircle(graphics, particle);
                    break;

                case ConfettiShape.Triangle:
                    DrawTriangle(graphics, particle);
                    break;

                case ConfettiShape.Star:
                    DrawStar(graphics, particle);
                    break;
            }
        }

        private void DrawSquare(Graphics graphics, ConfettiParticle particle)
        {
            // Each draw creates and disposes its own brush, so one brush is made per visible
            // particle per frame.
            using var brush = new SolidBrush(particle.Color);
            graphics.FillRectangle(
                brush,
                particle.X,
                particle.Y,
                particle.Size,
                particle.Size);
        }

        private void DrawCircle(Graphics graphics, ConfettiParticle particle)
        {
            using var brush = new SolidBrush(particle.Color);
            graphics.FillEllipse(
                brush,
                particle.X,
                particle.Y,
                particle.Size,
                particle.Size);
        }

        private void DrawTriangle(Graphics graphics, ConfettiParticle particle)
        {
            using var brush = new SolidBrush(particle.Color);

            // The apex sits at the top centre of the Size box and the base along its bottom edge.
            // With X 10, Y 20 and Size 8, the points are (14,20), (10,28) and (18,28).
            var points = new[]
            {
                new PointF(particle.X + particle.Size / 2, particle.Y),
                new PointF(particle.X, particle.Y + particle.Size),
                new PointF(particle.X + particle.Size, particle.Y + particle.Size)
            };

            graphics.FillPolygon(brush, points);
        }

        private void DrawStar(Graphics graphics, ConfettiParticle particle)
        {
            using var brush = new SolidBrush(particle.Color);

            // Four points at the midpoints of the box's top, right, bottom and left edges.
            var points = new[]
            {
                new PointF(particle.X + particle.Size / 2, particle.Y),
                new PointF(particle.X + particle.Size, particle.Y + particle.Size / 2),
                new PointF(particle.X + particle.Size / 2, particle.Y + particle.Size),
                new PointF(particle.X, particle.Y + particle.Size / 2)
            };

            graphics.FillPolygon(brush, points);
        }

        private void CreateParticles(int count)
        {
            Color[] colors =
            {
                Color.Red,
                Color.Blue,
                Color.Gold,
                Color.LimeGreen,
                Color.DeepPink,
                Color.Orange,
                Color.Purple,
                Color.Cyan
            };

            ConfettiShape[] shapes =
            {
                ConfettiShape.Square,
                ConfettiShape.Circle,
                ConfettiShape.Triangle,
                ConfettiShape.Star
            };

            for (int i = 0; i < count; i++)
            {
                // The starting Y lies 20 to 399 px above the view, so pieces enter staggered
                // rather than as one row. Size is 6 to 13 px because Random.Next excludes its
                // upper bound.
                _particles.Add(new ConfettiParticle
                {
                    X = _random.Next(_surface.Width),
                    Y = -_random.Next(20, 400),
                    Size = _random.Next(6, 14),
                    Speed = (float)(_random.NextDouble() * 3 + 2),
                    HorizontalSpeed = (float)(_random.NextDouble() * 2 - 1),
                    Rotation = _random.Next(360),
                    RotationSpeed = (float)(_random.NextDouble() * 8 - 4),
                    Color = colors[_random.Next(colors.Length)],
                    Shape = shapes[_random.Next(shapes.Length)],
                    IsActive = true
                });
            }
        }
    }
}

/*
 * Gives .NET Framework 4.8 the few newer .NET calls the screens and services make, so their lines
 * build unchanged: high-DPI mode, hex strings, Random.Shared, TextBox placeholders, direct
 * BeginInit/EndInit, Contains with a comparison, and string ranges.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DalriZo
{
    public enum HighDpiMode { DpiUnaware, SystemAware, PerMonitor, PerMonitorV2, DpiUnawareGdiScaled }

    public static class FrameworkCompat
    {
        private static readonly Random SharedRandom = new Random();
        private static readonly ConditionalWeakTable<TextBox, Label> Placeholders = new();

        extension(Application)
        {
            public static bool SetHighDpiMode(HighDpiMode mode) => true;
        }

        extension(Convert)
        {
            public static string ToHexString(byte[] bytes) => BitConverter.ToString(bytes).Replace("-", "");
        }

        extension(Random random)
        {
            public static Random Shared => SharedRandom;

            public long NextInt64(long minValue, long maxValue) =>
                minValue + (long)(random.NextDouble() * (maxValue - minValue));
        }

        extension(TextBox box)
        {
            // The hint is a grey label inside the box, shown only while the box is empty.
            public string PlaceholderText
            {
                get => Placeholders.TryGetValue(box, out var hint) ? hint.Text : "";
                set
                {
                    if (!Placeholders.TryGetValue(box, out var hint))
                    {
                        hint = new Label { AutoSize = true, ForeColor = Color.Gray, BackColor = Color.Transparent, Location = new Point(1, 1), Cursor = Cursors.IBeam };
                        hint.Click += (s, e) => box.Focus();
                        box.TextChanged += (s, e) => hint.Visible = box.TextLength == 0;
                        box.Controls.Add(hint);
                        Placeholders.Add(box, hint);
                    }
                    hint.Text = value;
                    hint.Font = box.Font;
                    hint.Visible = box.TextLength == 0;
                }
            }
        }

        public static void BeginInit(this ISupportInitialize component) => component.BeginInit();

        public static void EndInit(this ISupportInitialize component) => component.EndInit();

        public static bool Contains(this string text, string value, StringComparison comparison) =>
            text.IndexOf(value, comparison) >= 0;
    }
}

namespace System
{
    public readonly struct Index
    {
        private readonly int _value;

        public Index(int value, bool fromEnd = false) => _value = fromEnd ? ~value : value;

        public bool IsFromEnd => _value < 0;

        public int Value => _value < 0 ? ~_value : _value;

        public static Index End => new Index(0, true);

        public int GetOffset(int length) => IsFromEnd ? length - Value : Value;

        public static implicit operator Index(int value) => new Index(value);
    }

    public readonly struct Range
    {
        public Range(Index start, Index end) { Start = start; End = end; }

        public Index Start { get; }

        public Index End { get; }

        public static Range StartAt(Index start) => new Range(start, Index.End);
    }
}

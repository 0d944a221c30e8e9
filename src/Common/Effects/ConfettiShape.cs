/*
 * The shapes a confetti piece can take; each value selects one fill routine.
 */
using System.Windows.Forms;

namespace DalriZo.Common.Effects
{
    internal enum ConfettiShape
    {
        Square,
        Circle,
        Triangle,
        Star
    }
}

/*
 * Enumerates the four kinds of message the application distinguishes when showing one.
 */
using System.Media;
using DalriZo.Common.Effects;

namespace DalriZo.Forms
{
    public enum CustomMessageType
    {
        Information,
        Warning,
        Error,
        Success
    }
}

// Stand-in for the Compact Framework designer's DesktopCompatibleAttribute (Microsoft's
// Compact Framework design-time assembly, which no registry serves). It only marks a control
// as usable in the desktop designer; nothing reads it at run time.
using System;

namespace Microsoft.CompactFramework.Design
{
	[AttributeUsage(AttributeTargets.Class)]
	internal class DesktopCompatibleAttribute : Attribute
	{
		public DesktopCompatibleAttribute(bool desktopCompatible)
		{
		}
	}
}

/*
 * Pairs a display colour with a transparency value.
 */
using System.Drawing;

namespace TALLENEX.Applications.StruWalker.Controls
{
	public struct EntityEffect
	{
		public Color Color;
		public float Transparency;
	}
}

/*
 * An assembly-level attribute, allowed more than once, that takes a string but stores nothing.
 */
using System;

namespace vc.cppcli.attributes.bv
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string value)
		{
		}
	}
}

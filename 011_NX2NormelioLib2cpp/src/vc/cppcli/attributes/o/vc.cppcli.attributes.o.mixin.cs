/*
 * An assembly-level attribute that can repeat; its name argument is accepted but not stored.
 */
using System;
using vc.cppcli.attributes.o;
using vc.cppcli.modopts.o;



namespace vc.cppcli.attributes.o
{
    [global::System.AttributeUsage(global::System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : global::System.Attribute
    {
        public CppInlineNamespaceAttribute(string name) : base()
        {
        }
    }
}

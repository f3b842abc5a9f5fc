using System;

namespace JalveVex.Obfuscator
{
	/// <summary>
	/// Marks a type the obfuscator must leave under its own name (designers and editors are found by name).
	/// </summary>
	[AttributeUsage( AttributeTargets.All, Inherited = false )]
	public sealed class NotObfuscateAttribute : Attribute
	{
	}
}

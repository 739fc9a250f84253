// Stand-in for uFrame's designer attributes on the generated code: only the ones this game uses. They are
// metadata of uFrame's diagram editor and do nothing at run time.
using System;

[AttributeUsage(AttributeTargets.Class)]
public class DiagramInfoAttribute : Attribute
{
	public DiagramInfoAttribute(string diagramName) { }
}

[AttributeUsage(AttributeTargets.Field)]
public class UFGroupAttribute : Attribute
{
	public UFGroupAttribute(string name) { }
}

[AttributeUsage(AttributeTargets.Field)]
public class UFToggleGroupAttribute : Attribute
{
	public UFToggleGroupAttribute(string name) { }
}

[AttributeUsage(AttributeTargets.Field)]
public class UFRequireInstanceMethodAttribute : Attribute
{
	public UFRequireInstanceMethodAttribute(string methodName) { }
}

namespace Invert.Core.GraphicDesigner
{
	/// <summary>The game's files import this namespace of uFrame's diagram editor; nothing in it is used at run time.</summary>
	static class DiagramEditor { }
}

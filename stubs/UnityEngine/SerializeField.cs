// Stand-in for the Unity engine's SerializeField: a prefab file may set the field it marks.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}
}

/*
 * Declares an empty class that is marked serializable.
 */
using System;

namespace SelteMex
{
	[Serializable()]
	public class DataPrefs
	{
	}
}

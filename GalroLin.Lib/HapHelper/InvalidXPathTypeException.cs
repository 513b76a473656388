/*
 * Internal exception type that adds nothing beyond the base Exception.
 */
using System;
namespace GalroLin.Lib.HapHelper
{
	internal class InvalidXPathTypeException : Exception
	{
	}
}

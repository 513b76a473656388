/*
 * Declares two exception types, each with only a parameterless constructor and no added members.
 */
using System;

namespace GalroLin.Lib.HapHelper
{
  public class SoftStopException : Exception
  {
    public SoftStopException()
    {
    }
  }
  
  public class InvalidFunctionParametersException : Exception
  {
  	public InvalidFunctionParametersException()
  	{
  	}
  }
}

// Stand-in for the controller SDK (shared/STANDIN.md): the controller's error, its handler, its
// trace and the resource manager over the library's own texts.
namespace DRAVEVIO.Robotics
{
  using System;

  /// <summary>An error of the controller.</summary>
  public class GeneralException : Exception
  {
    public GeneralException(string message) : base(message)
    {
    }
  }

  public static class ExceptionHandler
  {
    /// <summary>Throws the controller's error on to the caller.</summary>
    public static void ReThrowException(object sender, string text, GeneralException ex)
    {
      throw ex;
    }
  }
}

namespace DRAVEVIO.Robotics.Diagnostics
{
  public static class Trace
  {
    public static void WriteLine(string text)
    {
      System.Console.Error.WriteLine(text);
    }
  }
}

namespace DRAVEVIO.Robotics.Tps.Resources
{
  using System.Reflection;
  using System.Resources;

  /// <summary>Texts from a resource of the given assembly.</summary>
  public class TpsResourceManager
  {
    private ResourceManager _resourceManager;

    public TpsResourceManager(string baseName, Assembly assembly)
    {
      _resourceManager = new ResourceManager(baseName, assembly);
    }

    public string GetString(string key)
    {
      return _resourceManager.GetString(key);
    }
  }
}

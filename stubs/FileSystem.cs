// Stand-in for the controller SDK (shared/STANDIN.md): the controller's files are those of the
// controller folder, "(PM_RCMODE$)" being its PM_RCMODE/ subfolder.
namespace DRAVEVIO.Robotics.Controllers.FileSystemDomain
{
  using System;
  using System.Collections.Generic;
  using System.IO;

  public abstract class ControllerFileSystemInfo
  {
    protected ControllerFileSystemInfo(string name)
    {
      Name = name;
    }

    public string Name { get; private set; }
  }

  public class ControllerDirectoryInfo : ControllerFileSystemInfo
  {
    internal ControllerDirectoryInfo(string name) : base(name)
    {
    }
  }

  public class ControllerFileInfo : ControllerFileSystemInfo
  {
    internal ControllerFileInfo(string name) : base(name)
    {
    }
  }

  public class FileSystem : IDisposable
  {
    private Controller _controller;
    private string _localDirectory;

    internal FileSystem(Controller controller)
    {
      _controller = controller;
      _localDirectory = Path.Combine(Path.GetTempPath(), "controller-local-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(_localDirectory);
      RemoteDirectory = "(PM_RCMODE$)";
    }

    /// <summary>The local folder that files are fetched into.</summary>
    public string LocalDirectory
    {
      get { return _localDirectory; }
    }

    public string RemoteDirectory { get; set; }

    /// <summary>Copies a controller file to a local path; throws when it is missing.</summary>
    public void GetFile(string remoteFile, string localFile)
    {
      string source = _controller.LocalPath(remoteFile);
      if (!File.Exists(source))
      {
        throw new GeneralException("File " + remoteFile + " not found");
      }
      File.Copy(source, localFile, true);
    }

    /// <summary>The entries of RemoteDirectory that match the pattern; "" matches all.</summary>
    public ControllerFileSystemInfo[] GetFilesAndDirectories(string pattern)
    {
      string directory = _controller.LocalPath(RemoteDirectory);
      List<ControllerFileSystemInfo> entries = new List<ControllerFileSystemInfo>();
      foreach (string entry in Directory.GetFileSystemEntries(directory, pattern == "" ? "*" : pattern))
      {
        if (Directory.Exists(entry))
        {
          entries.Add(new ControllerDirectoryInfo(Path.GetFileName(entry)));
        }
        else
        {
          entries.Add(new ControllerFileInfo(Path.GetFileName(entry)));
        }
      }
      return entries.ToArray();
    }

    /// <summary>Removes the local folder; a file still being fetched into it keeps it.</summary>
    public void Dispose()
    {
      try
      {
        Directory.Delete(_localDirectory, true);
      }
      catch (IOException)
      {
      }
    }
  }
}

/*
 * Provides a cross-process lock by holding open, with no sharing, a file resolved against the
 * assembly's folder. Acquire blocks until the open succeeds, and Release or Dispose closes and
 * deletes the file.
 */
using System;
using System.IO;
using System.Threading;

namespace QopsModule.Helpers;

public class LockfileMutex : IDisposable
{
    private readonly string _fileName;
    private FileStream _stream;

    public LockfileMutex(string name)
    {
        var ownPath = Path.GetDirectoryName(typeof(LockfileMutex).Assembly.Location) ??
                      throw new FileNotFoundException("cannot determine assembly location");
        var absPath = Path.GetFullPath(Path.Combine(ownPath, name));
        _fileName = absPath;
    }

    public bool Acquire()
    {
        while (true)
            try
            {
                _stream = new FileStream(_fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                return true;
            }
            catch (IOException ex) when(ex.Message.Contains(_fileName))
            {
                Thread.Sleep(1000); // try to acquire until we succeed
            }
            catch (Exception)
            {
                return false;
            }
    }

    public bool Release()
    {
        if (_stream != null)
        {
            _stream.Dispose();
            _stream = null;
            try
            {
                File.Delete(_fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        // Releasing when nothing is held counts as success.
        return true;
    }

    public void Dispose()
    {
        Release();
        GC.SuppressFinalize(this);
    }
}

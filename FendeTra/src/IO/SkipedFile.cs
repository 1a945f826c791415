/*
 * Plain data holder for a file path, last event time, retry count and send-now flag.
 */
using System;

namespace FendeTra.IO
{
  public class SkipedFile
  {
    public String FilePath;
    public DateTime LastEvent;
    public int RetryCnt;
    public bool SendNow;
  }
}

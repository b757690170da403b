/*
 * Event data reporting progress through a set of files: how many are done out of the total, when
 * processing started, the current file name and, optionally, the Id of the object it belongs to.
 */
using System;

namespace Data
{
  public class ProgressEventArgs : EventArgs
  {
    private Guid objectId;
    public Guid ObjectId
    {
      get { return objectId; }
      set { objectId = value; }
    }

    private int processedFiles;
    public int ProcessedFiles
    {
      get { return processedFiles; }
      set { processedFiles = value; }
    }

    private int totalFiles;
    public int TotalFiles
    {
      get { return totalFiles; }
      set { totalFiles = value; }
    }

    private DateTime startedTime;
    public DateTime StartedTime
    {
      get { return startedTime; }
      set { startedTime = value; }
    }

    private string fileName;
    public string FileName
    {
      get { return this.fileName; }
      set { this.fileName = value; }
    }

    /// <summary>
    /// Chains to the four-argument constructor, then sets ObjectId; the shorter form leaves
    /// ObjectId as Guid.Empty.
    /// </summary>
    public ProgressEventArgs(Guid objectId, int processedFiles, int totalFiles, DateTime startedTime, string fileName)
      : this(processedFiles, totalFiles, startedTime, fileName)
    {
      ObjectId = objectId;
    }

    public ProgressEventArgs(int processedFiles, int totalFiles, DateTime startedTime, string fileName)
    {
      ProcessedFiles = processedFiles;
      TotalFiles = totalFiles;
      StartedTime = startedTime;
      FileName = fileName;
    }
  }
}

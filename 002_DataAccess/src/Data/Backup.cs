namespace Data
{
  /// <summary>
  /// One zip of a sync point's folder. SourcePath is that folder relative to the drive root, as
  /// in SyncPoint; TargetPath is the zip file.
  /// </summary>
  public class Backup : BaseObject
  {
    private System.Guid syncPointId;
    public System.Guid SyncPointId
    {
      get { return syncPointId; }
      set { syncPointId = value; }
    }

    private string sourcePath;
    public string SourcePath
    {
      get { return sourcePath; }
      set { sourcePath = value; }
    }

    private string targetPath;
    public string TargetPath
    {
      get { return targetPath; }
      set { targetPath = value; }
    }

    private string description;
    public string Description
    {
      get { return description; }
      set { description = value; }
    }

    private string createdDate;
    public string CreatedDate
    {
      get { return createdDate; }
      set { createdDate = value; }
    }
  }
}

using System.IO;

namespace Data
{
  /// <summary>
  /// A flash drive as the drive lists show it. DriveInfo tells no model, so Model holds the
  /// drive's file system.
  /// </summary>
  public class UsbDrive : BaseObject
  {
    private string driveLetter;
    public string DriveLetter
    {
      get { return driveLetter; }
      set { driveLetter = value; }
    }

    private string volume;
    public string Volume
    {
      get { return volume; }
      set { volume = value; }
    }

    private ulong size;
    public ulong Size
    {
      get { return size; }
      set { size = value; }
    }

    private string model;
    public string Model
    {
      get { return model; }
      set { model = value; }
    }

    public UsbDrive()
    {
    }

    public UsbDrive(DriveInfo drive)
    {
      this.DriveLetter = drive.Name;
      this.Volume = drive.VolumeLabel;
      this.Size = (ulong)drive.TotalSize;
      this.Model = drive.DriveFormat;
    }

    public override string ToString()
    {
      return string.Format("{0} {1} ({2})", this.DriveLetter, this.Volume, this.Model);
    }
  }
}

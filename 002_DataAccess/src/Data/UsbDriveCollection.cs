/*
 * Gives a named list type for UsbDrive objects, with no added behavior.
 */
using System.Collections.Generic;

namespace Data
{
    public class UsbDriveCollection : List<UsbDrive>
    {
    }
}

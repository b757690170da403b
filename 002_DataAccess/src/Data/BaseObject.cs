/*
 * Base for data objects; each one gets a fresh random Guid when constructed.
 */
using System;

namespace Data
{
  public class BaseObject
  {
    private Guid id;
    public Guid Id
    {
      get { return this.id; }
      set { this.id = value; }
    }

    public BaseObject()
    {
      this.Id = Guid.NewGuid();
    }
  }
}

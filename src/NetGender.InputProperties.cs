/*
 * Exposes three overridable string properties, each getting and setting its own backing field
 * directly, with no validation, conversion or interaction between them.
 */
using System.Windows.Forms;

namespace NetGender
{
  public partial class NetGender
  { 
    /// <summary>
    /// Because these are virtual, a subclass can override them; the base accessors keep null or
    /// empty strings unchanged.
    /// </summary>
    public virtual string Capitalization
    {
      get
      {
        return  Capitalization_3837ebc;
      }
      set
      {
        Capitalization_3837ebc = value;
      }
    }

    public virtual string Name_Style
    {
      get
      {
        return  Name_Style_3837df0;
      }
      set
      {
        Name_Style_3837df0 = value;
      }
    }

    public virtual string Name_In
    {
      get
      {
        return  Name_In_3837d24;
      }
      set
      {
        Name_In_3837d24 = value;
      }
    }
  }
}

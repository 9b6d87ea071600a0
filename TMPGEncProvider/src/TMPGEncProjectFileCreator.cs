using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace TMPGEncProvider {
  /// <summary>
  /// Creates a TMPGEnc project file from a template: the template's "key=value" lines, with the values
  /// given to SetParameter put in (keys the template lacks are added at the end).
  /// </summary>
  public class TMPGEncProjectFileCreator {
    private List<string> mi_Lines;

    /// <param name="s_TemplatePath">the project template (.tpr)</param>
    public TMPGEncProjectFileCreator(string s_TemplatePath) {
      mi_Lines = new List<string>(File.ReadAllLines(s_TemplatePath));
    }

    /// <summary>
    /// sets a value; bool is written as 1/0, a byte[] as comma separated numbers
    /// </summary>
    public void SetParameter(string s_Name, object o_Value) {
      string value;
      if (o_Value is bool) {
        value = (bool)o_Value ? "1" : "0";
      } else if (o_Value is byte[]) {
        value = String.Join(",", Array.ConvertAll((byte[])o_Value, b => b.ToString()));
      } else {
        value = Convert.ToString(o_Value, CultureInfo.InvariantCulture);
      }
      int index = mi_Lines.FindIndex(line => line.StartsWith(s_Name + "="));
      if (index < 0) {
        mi_Lines.Add(s_Name + "=" + value);
      } else {
        mi_Lines[index] = s_Name + "=" + value;
      }
    }

    /// <summary>
    /// writes the project file
    /// </summary>
    public void Write(string s_Path) {
      File.WriteAllLines(s_Path, mi_Lines);
    }
  }
}

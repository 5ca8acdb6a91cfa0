/*
 * Starts the program by running InfoScreen as the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace Gyrator2
{
  static class Program
  {
    [MTAThread]
    static void Main()
    {
            Application.Run(new InfoScreen());
    }
  }
}

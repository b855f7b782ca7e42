/*
 * Holds the id and status of a reload, and prints them to the console as one line separated by a
 * space.
 */
using System;

namespace QopsModule
{
  
    public class DetachedReloadResult
    {
        public string Id { get; set; }
        public string Status { get; set; }

        public void PrintWithColour()
        {
            Console.WriteLine(this);
        }

        public override string ToString()
        {
            return this.Id + " " + this.Status;
        }
    }
}

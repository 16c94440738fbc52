/*
 * Pairs one FaceplateObj with the list of DashObj controls linked to it.
 */
using System.Collections.Generic;

namespace DashSett
{
    class FaceplateObjHandler
    {
        public List<DashObj> DashObjLinkedList = new List<DashObj>();
        public FaceplateObj faceplateObjLinked = new FaceplateObj();        
    }
}

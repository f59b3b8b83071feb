/*
 * Keeps one serial number, which is -1 for a new instance and copied from the source by the copy
 * constructor; the class is marked serializable.
 */
using System;

namespace Database_Generator.DataModel
{
    [Serializable()]
    public class ActionModel
    {
        public ActionModel()
        {
            serialNumber = -1;
        }

        public ActionModel(ActionModel copyObj)
        {
            serialNumber = copyObj.serialNumber;
        }

        public int serialNumber
        {
            get;
            set;
        }
    }
}

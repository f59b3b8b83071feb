/*
 * Contract for message editors: load a MessageModel, clear it, toggle enabled.
 */
namespace Database_Generator.EditMessages
{
    internal interface IEditMessageAction
    {
        void LoadContent(DataModel.MessageModel dataModel);
        void ClearContent();
        void SetEnable(bool bEnable);
    }
}

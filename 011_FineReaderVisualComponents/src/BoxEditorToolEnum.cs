/*
 * Gives each box-editor tool a fixed integer, from BET_NotDefined at 0 to BET_Hand at 16; the
 * explicit values keep each number unchanged if members are reordered.
 */
namespace FineReaderVisualComponents
{
    public enum BoxEditorToolEnum 
    {
        BET_NotDefined = 0,
        BET_AutoAnalysisBoxBoundChange = 1,
        BET_TextBoxBoundChange = 2,
        BET_BarcodeBoxBoundChange = 3,
        BET_TableBoxBoundChange = 4,
        BET_PictureBoxBoundChange = 5,
        BET_BackgroundPictureBoxBoundChange = 6,
        BET_BoxMove = 7,
        BET_BoxDelete = 8,
        BET_AddBoxPartChange = 9,
        BET_CutBoxPartChange = 10,
        BET_AddVertTableBoxSeparatorChange = 11,
        BET_AddHorizTableBoxSeparatorChange = 12,
        BET_RemoveTableBoxSeparatorChange = 13,
        BET_BoxRenumber = 14,
        BET_EraseImage = 15,
        BET_Hand = 16,
    }
}

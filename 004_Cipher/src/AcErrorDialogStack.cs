public class AcErrorDialogStack
{
}

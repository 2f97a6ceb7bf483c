namespace SyneNo.UI2.MainUI
{
}

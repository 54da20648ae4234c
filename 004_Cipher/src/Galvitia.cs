namespace Galvitia
{
}

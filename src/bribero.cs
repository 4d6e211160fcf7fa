namespace bribero
{
}

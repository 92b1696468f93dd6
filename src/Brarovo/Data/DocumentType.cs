/*
 * Kind of a fuel invoice: incoming or outgoing.
 */
namespace Brarovo.Data
{
    public enum DocumentType
    {
        INCOMING_INVOICE,
        OUTGOING_INVOICE
    }
}

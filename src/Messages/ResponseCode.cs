/*
 * Ten consecutive uint codes, 1536 through 1545, with no gaps in the block.
 */
namespace Messages {
	internal enum ResponseCode : uint {
		Response1536 = 1536U,
		Response1537 = 1537U,
		Response1538 = 1538U,
		Response1539 = 1539U,
		Response1540 = 1540U,
		Response1541 = 1541U,
		Response1542 = 1542U,
		Response1543 = 1543U,
		Response1544 = 1544U,
		Response1545 = 1545U
	}
}

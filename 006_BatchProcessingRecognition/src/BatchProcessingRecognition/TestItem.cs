/*
 * Pairs a decimal value with a core count for one test.
 */
namespace BatchProcessingRecognition
{
	public class TestItem
	{
		public decimal value;
		public int coresCount;
	}
}

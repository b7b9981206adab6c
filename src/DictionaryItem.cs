/*
 * A plain pair of a numeric id and a name.
 */
namespace GeneratorZD
{

    public class DictionaryItem
    {		
		public int Id { get; set; }

		public string Name { get; set; }
    }

}

/*
 * A product category; list boxes show Name and use Id as the value.
 */
namespace DalriZo.Models
{
    public class Category
    {
        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;
    }
}

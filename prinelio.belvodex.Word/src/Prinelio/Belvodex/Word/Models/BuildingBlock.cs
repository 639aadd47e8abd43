/*
 * Plain holder for a building block's name and type, both as strings.
 */
using System;

namespace Prinelio.Belvodex.Word.Models
{
    public class BuildingBlock
    {
        public string Name { get; set; }
        public string Type { get; set; }
    }
}

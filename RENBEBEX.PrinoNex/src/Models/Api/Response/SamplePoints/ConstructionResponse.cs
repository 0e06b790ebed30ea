/*
 * One construction interval: a depth range, thickness and diameter held as doubles, descriptive
 * strings, an optional construction date and user-defined values.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.SamplePoints;

public class ConstructionResponse
{
    public int Id { get; set; }

    /// <summary>
    /// DepthFrom, DepthTo and Thickness are set separately. Nothing here checks Thickness against
    /// DepthTo minus DepthFrom.
    /// </summary>
    public double DepthFrom { get; set; }

    public double DepthTo { get; set; }

    public double Thickness { get; set; }

    public double Diameter { get; set; }

    public string DrillingMethod { get; set; }

    public string Material { get; set; }

    public string Opening { get; set; }

    public DateTime? ConstructionDate { get; set; }

    public string ConstructedBy { get; set; }

    public string Comment { get; set; }

    /// <summary>
    /// This is a get-only IEnumerable over a new list, so it starts empty and offers no Add through
    /// this property.
    /// </summary>
    public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>();
}

/*
 * Plain data holders for analytics hits: GALevel holds a page name; GAEvent a category, action,
 * optional label, integer value and non-interaction flag; GAUserTimer a category, variable, label
 * and start and stop times; and GAPurchaseItem a SKU, product name, category, price and quantity.
 * Constructor overloads and setter-only properties are the ways to fill them. Hashtable here names
 * Do.Universal.Hashtable_, not System.Collections.Hashtable.
 */
using Do.Universal;
using System;
using Hashtable = Do.Universal.Hashtable_;
using UnityEngine;

public class GALevel
{
    private string _page_name;

    public GALevel()
    {
    }

    public GALevel(string levelName)
    {
    }

    public string Level
    {
        set
        {
        }
    }
}

public class GAEvent
{
    private string _category;
    private string _action;
    private string _opt_label;
    private int _opt_value;
    private bool _opt_noninteraction;

    /// <summary>
    /// Each further overload adds a label and then an integer value to the category and action.
    /// </summary>
    public GAEvent(string category, string action)
    {
    }

    public GAEvent(string category, string action, string label)
    {
    }

    public GAEvent(string category, string action, string label, int opt_value)
    {
    }

    public string Category
    {
        set
        {
        }
    }

    public string Action
    {
        set
        {
        }
    }

    public string Label
    {
        set
        {
        }
    }

    public int Value
    {
        set
        {
        }
    }

    public bool NonInteraction
    {
        set
        {
        }
    }
}

public class GAUserTimer
{
    private string _category;
    private string _variable;
    private string _label;
    
    /// <summary>
    /// Start and stop times are kept as long values.
    /// </summary>
    private long _startTime;
    private long _stopTime;
    
    public GAUserTimer(string category, string variable)
    {
    }

    public GAUserTimer(string category, string variable, string label)
    {
    }

    public string Category
    {
        set
        {
        }
    }

    public string Variable
    {
        set
        {
        }
    }

    public string Label
    {
        set
        {
        }
    }

    public void Start()
    {
    }

    public void Stop()
    {
    }
}

public class GAPurchaseItem
{
    private string _sku;
    private string _productName;
    private string _category;
    /// <summary>
    /// Decimal keeps base-10 amounts exact, so a price of 0.99 is stored as exactly 0.99.
    /// </summary>
    private decimal _price;
    private int _quantity;

    /// <summary>
    /// The overloads differ in whether a category and a quantity are given.
    /// </summary>
    public GAPurchaseItem(string sku, string productName, decimal price)
    {
    }

    public GAPurchaseItem(string sku, string productName, decimal price, int quantity)
    {
    }

    public GAPurchaseItem(string sku, string productName, string category, decimal price)
    {
    }

    public GAPurchaseItem(string sku, string productName, string category, decimal price, int quantity)
    {
    }
}

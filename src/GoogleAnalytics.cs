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
        _page_name = levelName;
    }

    public string Level
    {
        set
        {
            _page_name = value;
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
        _category = category;
        _action = action;
    }

    public GAEvent(string category, string action, string label)
    {
        _category = category;
        _action = action;
        _opt_label = label;
    }

    public GAEvent(string category, string action, string label, int opt_value)
    {
        _category = category;
        _action = action;
        _opt_label = label;
        _opt_value = opt_value;
    }

    public string Category
    {
        set
        {
            _category = value;
        }
    }

    public string Action
    {
        set
        {
            _action = value;
        }
    }

    public string Label
    {
        set
        {
            _opt_label = value;
        }
    }

    public int Value
    {
        set
        {
            _opt_value = value;
        }
    }

    public bool NonInteraction
    {
        set
        {
            _opt_noninteraction = value;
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
        _category = category;
        _variable = variable;
    }

    public GAUserTimer(string category, string variable, string label)
    {
        _category = category;
        _variable = variable;
        _label = label;
    }

    public string Category
    {
        set
        {
            _category = value;
        }
    }

    public string Variable
    {
        set
        {
            _variable = value;
        }
    }

    public string Label
    {
        set
        {
            _label = value;
        }
    }

    public void Start()
    {
        _startTime = EpochMilliseconds();
    }

    public void Stop()
    {
        _stopTime = EpochMilliseconds();
    }

    private static long EpochMilliseconds()
    {
        return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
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
        _sku = sku;
        _productName = productName;
        _price = price;
        _quantity = 1;
    }

    public GAPurchaseItem(string sku, string productName, decimal price, int quantity)
    {
        _sku = sku;
        _productName = productName;
        _price = price;
        _quantity = quantity;
    }

    public GAPurchaseItem(string sku, string productName, string category, decimal price)
    {
        _sku = sku;
        _productName = productName;
        _category = category;
        _price = price;
        _quantity = 1;
    }

    public GAPurchaseItem(string sku, string productName, string category, decimal price, int quantity)
    {
        _sku = sku;
        _productName = productName;
        _category = category;
        _price = price;
        _quantity = quantity;
    }
}

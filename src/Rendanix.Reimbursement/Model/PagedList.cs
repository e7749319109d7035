/*
 * Defines a page of results and teaches System.Text.Json how to read the IPagedList<T> interface.
 * The attribute on the interface routes every closed IPagedList<T> to the factory, and the factory
 * builds a converter for that element type. That converter reads JSON into the concrete
 * PagedList<T> and writes whatever runtime type it is given.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Rendanix.Model;

/// <summary>分页列表</summary>
[JsonConverter(typeof(PagedListJsonConverter))]
public interface IPagedList<T>
{
    /// <summary>页码</summary>
    int PageIndex { get; }

    /// <summary>每页条数</summary>
    int PageSize { get; }

    /// <summary>总条数</summary>
    int TotalCount { get; }

    /// <summary>本页数据</summary>
    IList<T> Items { get; }
}

/// <summary>分页列表</summary>
public class PagedList<T> : IPagedList<T>
{
    /// <summary>页码</summary>
    public int PageIndex { get; set; }

    /// <summary>每页条数</summary>
    public int PageSize { get; set; }

    /// <summary>总条数</summary>
    public int TotalCount { get; set; }

    /// <summary>本页数据</summary>
    public IList<T> Items { get; set; } = [];
}

/// <summary>分页列表 JSON 转换器：按 PagedList&lt;T&gt; 读写</summary>
public class PagedListJsonConverter : JsonConverterFactory
{
    /// <summary>是否可转换</summary>
    public override bool CanConvert(Type typeToConvert) => typeToConvert.IsGenericType && typeToConvert.GetGenericTypeDefinition() == typeof(IPagedList<>);

    /// <summary>创建转换器</summary>
    public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options)
        => (JsonConverter)Activator.CreateInstance(typeof(Converter<>).MakeGenericType(typeToConvert.GetGenericArguments()))!;

    /// <summary>
    /// Created by reflection for each element type because T is only known at run time.
    /// </summary>
    private class Converter<T> : JsonConverter<IPagedList<T>>
    {
        /// <summary>
        /// An interface cannot be instantiated, so the JSON is read as PagedList&lt;T&gt;, whose
        /// property names match the interface.
        /// </summary>
        public override IPagedList<T>? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            => JsonSerializer.Deserialize<PagedList<T>>(ref reader, options);

        /// <summary>
        /// Serializing by the runtime type, for example PagedList&lt;T&gt;, writes that class's
        /// properties through its own contract and does not come back into this converter.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, IPagedList<T> value, JsonSerializerOptions options)
            => JsonSerializer.Serialize(writer, value, value.GetType(), options);
    }
}

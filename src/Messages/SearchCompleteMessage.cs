using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
  /// <summary>
  /// Search completion message carrying one SearchResultKind value. Port and the type code are both 15.
  /// </summary>
  [Element]
  internal class SearchCompleteMessage : ValueKindTwo<SearchCompleteMessage>
  {
    private SearchResultKind searchResult;
    public const byte SearchCompleteTypeCode = 15;

    public SearchCompleteMessage()
    {
      // The result starts at the enum's default, the zero value, until a read or the setter
      // replaces it.
      this.searchResult = default (SearchResultKind);
    }

    public SearchCompleteMessage(SearchResultKind searchResult)
    {
      this.searchResult = searchResult;
    }

    public SearchResultKind SearchResult
    {
      get => this.searchResult;
      set => this.searchResult = value;
    }

    public override byte Port => SearchCompleteTypeCode;

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override string Label => "SearchComplete";

    public override byte Level => 14;

    public override void Write(BinaryWriter writer)
    {
      try
      {
        // The enum is written through the object serializer, so Read must use the matching
        // ReadObject with the same type.
        SerializableObject.WriteObject<SearchResultKind>(searchResult, writer);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public override void Read(BinaryReader reader, int length)
    {
      try
      {
        // The cast expects a boxed SearchResultKind back; any mismatch throws and the message is
        // marked Faulted.
        this.searchResult = (SearchResultKind) SerializableObject.ReadObject<SearchResultKind>(reader);
        this.Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
        this.Kind = PacketKind.Faulted;
        throw;
      }
    }
  }
}

/*
 * In-memory IDataStore<Item> backed by a List that the constructor fills with six sample items,
 * each given a fresh Guid string as its Id. Every method finishes synchronously and wraps its
 * result in an already completed Task. The add, update and delete methods return true in every
 * case. All methods share the one list and take no lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SuperDad.Models;

namespace SuperDad.Services
{
    public class MockDataStore : IDataStore<Item>
    {
        /// <summary>
        /// Shared by every method and kept only for the lifetime of this instance, so changes are
        /// lost when the instance is discarded.
        /// </summary>
        List<Item> items;

        public MockDataStore()
        {
            items = new List<Item>()
            {
                new Item { Id = Guid.NewGuid().ToString(), Text = "First item", Description="This is an item description." },
                new Item { Id = Guid.NewGuid().ToString(), Text = "Second item", Description="This is an item description." },
                new Item { Id = Guid.NewGuid().ToString(), Text = "Third item", Description="This is an item description." },
                new Item { Id = Guid.NewGuid().ToString(), Text = "Fourth item", Description="This is an item description." },
                new Item { Id = Guid.NewGuid().ToString(), Text = "Fifth item", Description="This is an item description." },
                new Item { Id = Guid.NewGuid().ToString(), Text = "Sixth item", Description="This is an item description." }
            };
        }

        public async Task<bool> AddItemAsync(Item item)
        {
            items.Add(item);

            return await Task.FromResult(true);
        }

        public async Task<bool> UpdateItemAsync(Item item)
        {
            // The update removes the match and then appends the new item, so an updated item moves
            // to the end of the list. If no Id matches, Remove(null) finds nothing and the item is
            // simply added.
            var _item = items.Where((Item arg) => arg.Id == item.Id).FirstOrDefault();
            items.Remove(_item);
            items.Add(item);

            return await Task.FromResult(true);
        }

        public async Task<bool> DeleteItemAsync(string id)
        {
            // An unknown id gives null here; Remove then removes nothing and the method still
            // returns true.
            var _item = items.Where((Item arg) => arg.Id == id).FirstOrDefault();
            items.Remove(_item);

            return await Task.FromResult(true);
        }

        public async Task<Item> GetItemAsync(string id)
        {
            return await Task.FromResult(items.FirstOrDefault(s => s.Id == id));
        }

        /// <summary>
        /// forceRefresh is ignored, and the live list itself is returned, so later adds and removes
        /// show through to the caller.
        /// </summary>
        public async Task<IEnumerable<Item>> GetItemsAsync(bool forceRefresh = false)
        {
            return await Task.FromResult(items);
        }
    }
}

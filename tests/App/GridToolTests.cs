/*
 * Tests the second grid tool with a fake block whose layout lives in a dictionary. The seven
 * delegates given to MultiBlocksGridToolV2 create blocks and write or read each block's cell, row
 * span and column span, so the test can lay out mode 4 and then read where blocks landed. It then
 * checks that exchanging two slots swaps both their cells and their ids.
 */
using System;
using System.Collections.Generic;
using DrareTra.Utilities;
using Xunit;

namespace MiraVex.Tests.App
{
    public class GridToolTests
    {
        /// <summary>
        /// Minimal grid item: the grid tool sets Id and Visible itself, as the assertions on them
        /// show.
        /// </summary>
        public class Block : IBlockGridItem
        {
            public int Id { get; set; }
            public bool Visible { get; set; }
        }

        [Fact]
        public void SecondGridToolLaysOutAModeAndSwapsTwoBlocks()
        {
            // Each block maps to { column * 100 + row, row span, column span }, so a block at
            // column 30, row 30 is stored as 3030.
            var cells = new Dictionary<Block, int[]>();
            var grid = new MultiBlocksGridToolV2<Block>(id => new Block { Id = id },
                (block, column, row) => Cell(cells, block)[0] = column * 100 + row,
                (block, rows) => Cell(cells, block)[1] = rows,
                (block, columns) => Cell(cells, block)[2] = columns,
                block => Tuple.Create(Cell(cells, block)[0] / 100, Cell(cells, block)[0] % 100),
                block => Cell(cells, block)[1],
                block => Cell(cells, block)[2]);
            grid.InitWithMode(4);
            Block first = grid.GetVlcPlayerCtl(0), last = grid.GetVlcPlayerCtl(3);
            Assert.Equal(new[] { 0, 30, 30 }, cells[first]);
            Assert.Equal(new[] { 30 * 100 + 30, 30, 30 }, cells[last]);
            // A block past the mode's count still exists, but it stays hidden.
            Assert.False(grid.GetVlcPlayerCtl(4).Visible);

            // The block objects change slots: each keeps its own dictionary entry but takes the
            // other's cell and id.
            grid.ExchangeBlock(0, 3);
            Assert.Equal(new[] { 30 * 100 + 30, 30, 30 }, cells[first]);
            Assert.Equal(new[] { 0, 30, 30 }, cells[last]);
            Assert.Equal(3, first.Id);
            Assert.Equal(0, last.Id);
        }

        private static int[] Cell(Dictionary<Block, int[]> cells, Block block)
        {
            if (!cells.TryGetValue(block, out int[] cell))
            {
                cells[block] = cell = new int[3];
            }
            return cell;
        }
    }
}

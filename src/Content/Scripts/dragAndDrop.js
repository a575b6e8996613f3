// Moves items between the two lists that Html.DragAndDropFor renders (System/Web/Mvc/Html/DragAndDrop.cs):
// #itemsList holds the items to choose from, #selectedItemsList the chosen ones, each item an
// li with data-value. A chosen item's markup (with its form fields) comes from the server: an
// element around the lists names the URL in data-item-url, and the item's value is appended.
$(function () {
    $('.draganddrop').each(function () {
        var box = $(this);
        var url = box.closest('[data-item-url]').attr('data-item-url');
        var items = box.find('#itemsList');
        var selected = box.find('#selectedItemsList');

        function value(li) {
            return $(li).attr('data-value');
        }

        function source(id) {
            return items.children('li').filter(function () { return value(this) === id; });
        }

        function draggable(li) {
            $(li).draggable({ helper: 'clone', revert: 'invalid', cursor: 'move' });
        }

        // An item already chosen is hidden in the list to choose from.
        selected.children('li[data-value]').each(function () {
            source(value(this)).hide();
        });
        draggable(items.children('li[data-value]'));
        draggable(selected.children('li[data-value]'));

        box.find('#selectedItems').droppable({
            accept: function (li) { return li.parent().is(items); },
            drop: function (event, ui) {
                var li = ui.draggable;
                $.get(url + '/' + encodeURIComponent(value(li)), function (html) {
                    var added = $($.parseHTML($.trim(html)));
                    selected.append(added);
                    draggable(added);
                    li.hide();
                });
            }
        });

        box.find('#items').droppable({
            accept: function (li) { return li.parent().is(selected); },
            drop: function (event, ui) {
                var li = ui.draggable;
                var back = source(value(li));
                if (back.length === 0) {
                    back = $('<li/>').attr('data-value', value(li)).text($.trim(li.text())).appendTo(items);
                    draggable(back);
                }
                back.show();
                // Removed once jQuery UI has finished with the dragged item; removing it during
                // the drop breaks the next drag.
                li.hide();
                setTimeout(function () { li.remove(); }, 0);
            }
        });
    });
});
